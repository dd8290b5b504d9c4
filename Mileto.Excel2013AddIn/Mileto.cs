/*
 * Handles the clicks on the Mileto ribbon tab in Excel. The four data buttons go through
 * AuthenticateRequest, which shows the Login dialog when no auth token is stored; after a
 * successful login it updates the ribbon and then opens the requested page in ShowFunctionDialog.
 * Logout clears the token and hides the user group, so the next data click asks for a login again.
 * The logo, Help and Upgrade buttons open pages under Constants.MiletoUrl in the default browser.
 * When the ribbon loads, the add-in's assembly version and the "Excel" user agent are passed to
 * MiletoHttpClient.
 */
using System;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Mileto.SDK.Entities;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace Mileto.Excel2013AddIn
{
    public partial class Mileto
    {

        /// <summary>
        /// The four data buttons differ only in the PageType they pass; the login check and the
        /// choice of dialog happen in AuthenticateRequest and ShowFunctionDialog.
        /// </summary>
        private void btnAddDataset_Click(object sender, RibbonControlEventArgs e)
        {
            AuthenticateRequest(PageType.UploadDataset);
        }

        private void btnReplace_Click(object sender, RibbonControlEventArgs e)
        {
            AuthenticateRequest(PageType.ReplaceDataset);
        }

        private void btnDownload_Click(object sender, RibbonControlEventArgs e)
        {
            AuthenticateRequest(PageType.DownloadDataset);
        }

        private void btnMaps_Click(object sender, RibbonControlEventArgs e)
        {
            AuthenticateRequest(PageType.OpenMap);
        }

        /// <summary>
        /// An empty token makes String.IsNullOrEmpty(AuthKey.Token) true, so the next data button
        /// click brings up the Login dialog before any page opens.
        /// </summary>
        private void btnGrpUserLogout_Click(object sender, RibbonControlEventArgs e)
        {

            //Empty Auth Token
            AuthKey.SetAuthToken("");

            //Clean Email Field
            Globals.Ribbons.Mileto.lblGrpUserEmail.Label = "";

            //Hide user tools
            Globals.Ribbons.Mileto.grpUser.Visible = false;
        }

        private void btnGoToMileto_Click(object sender, RibbonControlEventArgs e)
        {
            // If the browser cannot be started, the exception is swallowed and the click does
            // nothing.
            try
            {
                System.Diagnostics.Process.Start(Constants.MiletoUrl);
            }
            catch
            {
            }
        }

        private void btnHelp_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // The help page path is appended to the base URL, so the base must not end with a
                // slash, or the address gets a double slash.
                System.Diagnostics.Process.Start(Constants.MiletoUrl + "/faq/use-excel-add-in");
            }
            catch
            {
            }
        }

        private void btnUpdate_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                //Download page
                System.Diagnostics.Process.Start(Constants.MiletoUrl + @"/download-excel-add-in/");
            }
            catch
            {
            }
        }


        ////////////////////////
        /// AUX FUNCTIONS

        private void AuthenticateRequest(PageType pageType)
        {
            //No Auth Token created yet
            if (String.IsNullOrEmpty(AuthKey.Token))
            {
                //login-signup
                using (Login loginDialog = new Login())
                {
                    // ShowDialog blocks until the user closes the login form, so the ribbon is
                    // updated only after the login has finished.
                    DialogResult dialogResult = loginDialog.ShowDialog();

                    // Only OK continues to the page. Any other result opens nothing, but the
                    // Upgrade button can still appear.
                    if (dialogResult == DialogResult.OK)
                    {
                        //Dispose login window
                        loginDialog.Dispose();

                        //After login data, show user info on menu
                        UpdateRibbon();

                        //Continue to the function page
                        ShowFunctionDialog(pageType);
                    }

                    else
                    {
                        //Check if there is a newer version avaible
                        if (Globals.ThisAddIn.isLatestVersionAvailable)
                        {
                            //Show update button
                            this.btnUpdate.Visible = true;
                        }
                    }
                }
            }

            else
            {
                //Continue to the function page
                ShowFunctionDialog(pageType);
            }

        }

        /// <summary>
        /// Reads userEmail and isLatestVersionAvailable from ThisAddIn, so these must be set before
        /// this is called. Nothing here hides the Upgrade button again once it is shown.
        /// </summary>
        public void UpdateRibbon()
        {
            //Show user email on ribbon
            lblGrpUserEmail.Label = Globals.ThisAddIn.userEmail;

            //Show user tools
            grpUser.Visible = true;

            //Check if there is a newer version avaible
            if (Globals.ThisAddIn.isLatestVersionAvailable)
            {
                //Show update button
                this.btnUpdate.Visible = true;
            }
        }

        private void ShowFunctionDialog(PageType pageType)
        {
            //Close all open forms
            CloseAllOpenForm();

            // Wraps Excel's main window handle so the modal dialogs below are owned by Excel and
            // stay in front of it. The handle is released in finally so this wrapper does not keep
            // holding it.
            var top = new NativeWindow();
            top.AssignHandle((IntPtr)Globals.ThisAddIn.Application.Hwnd);

            try
            {
                // Clears any range chosen for an earlier page so it cannot carry over into the new
                // one.
                Globals.ThisAddIn.globalRange = null;

                switch (pageType)
                {
                    case PageType.UploadDataset:
                        {
                            // Upload and Replace use the same modeless InputRangeDialog. The
                            // pageType property tells the dialog which of the two actions it runs.
                            new InputRangeDialog()
                            {
                                pageType = pageType,
                                Text = "Upload a Mileto Dataset",
                            }.Show();
                            break;
                        }

                    case PageType.ReplaceDataset:
                        {
                            new InputRangeDialog()
                            {
                                pageType = pageType,
                                Text = "Replace a Mileto Dataset",
                            }.Show();

                            break;
                        }

                    case PageType.DownloadDataset:
                        {
                            using (DownloadDataset downloadDatasetDialog = new DownloadDataset())
                            {
                                // Only an OK result goes on to the import. The Id selected in the
                                // download dialog is copied to ImportDataDialog before that dialog
                                // is disposed, and the import form is then shown modeless.
                                if (downloadDatasetDialog.ShowDialog(top) == DialogResult.OK)
                                {
                                    ImportDataDialog imd = new ImportDataDialog();
                                    imd.Id = downloadDatasetDialog.Id;
                                    downloadDatasetDialog.Dispose();
                                    imd.Show();
                                }
                            }

                            break;
                        }

                    case PageType.OpenMap:
                        {
                            using (OpenMap openMapDialog = new OpenMap())
                            {
                                // The map dialog's result is not used; the method simply waits
                                // until it closes.
                                openMapDialog.ShowDialog(top);
                                openMapDialog.Dispose();
                            }

                            break;
                        }
                }

            }
            catch
            {
                //Ignore exception
            }
            finally
            {
                //Dispose top
                top.ReleaseHandle();
            }
            
        }

        private void CloseAllOpenForm()
        {
            FormCollection fc = Application.OpenForms;

            if (fc.Count > 0)
            {
                // Closing a form removes it from OpenForms, so the loop walks a copy; the count
                // check below ends it once the collection is empty.
                foreach (Form frm in fc.Cast<Form>().ToList())
                {
                    // Forms that are open but hidden are left open. Only visible forms are closed.
                    if (frm.Visible)
                    {
                        frm.Close();
                    }

                    if (fc.Count == 0)
                    {
                        break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Type 8 makes Excel's InputBox accept a cell reference and return a Range. The default is
        /// the active sheet range's A1 address, and the title is built from function, so "Replace"
        /// gives "Replace a Mileto Dataset".
        /// </summary>
        private bool SetGlobalSelectionRange(string function)
        {
            try
            {
                // Get the globalSelectedRange
                Globals.ThisAddIn.globalRange = Globals.ThisAddIn.Application.InputBox(
                    "Select the range of the data to upload to Mileto.",
                    function + " a Mileto Dataset",
                    Globals.ThisAddIn.GetActiveSheetRange().Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing], Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8);

                // Returns true only when a range was actually obtained. A null result, or an
                // exception thrown when the user cancels, gives false.
                if (Globals.ThisAddIn.globalRange != null)
                {
                    return true;
                }
            }
            catch
            {
                //Ignore exception, because user pressed cancel when asked for the range.
                return false;
            }
            return false;
        }

        private void Mileto_Load(object sender, RibbonUIEventArgs e)
        {

            // update client version
            Version version = typeof(ThisAddIn).Assembly.GetName().Version;
            MiletoHttpClient.SetVersion(version.ToString());
            MiletoHttpClient.SetUserAgent("Excel");
        }
    }
}
