/*
 * Drives the add-in end to end. Each test builds a fresh AddInSession (an API server with the
 * sample data, a temporary workbook and the loaded add-in), presses ribbon buttons and works the
 * dialogs, then checks dialog labels, ribbon text, sheet text, the API request log and the SDK's
 * static token. A modal dialog blocks Press until it closes, so its handler is queued with
 * WhenShown before the press and runs from the message loop's idle event. Fetch reads results back
 * through the SDK client, which the session has pointed at its own server, so uploads and replaces
 * are checked against the server's data.
 */
using System.Linq;
using System.Windows.Forms;
using Mileto.SDK.Entities;
using Xunit;
using static Mileto.Tests.AddInSession;

namespace Mileto.Tests
{
    public class AddInTests
    {
        /// <summary>
        /// Lists every dataset and picks the one with exactly this name, where Single throws on
        /// none or several. It then requests that dataset again by its id and returns the result.
        /// </summary>
        private static Dataset Fetch(string name)
        {
            var summary = MiletoHttpClient.GetList<Dataset>(MiletoHttpClient.Request(Urls.Datasets, RestMethod.Get)).Single(d => d.Name == name);
            return MiletoHttpClient.GetObject<Dataset>(MiletoHttpClient.Request(Urls.Datasets + "/" + summary.Id, RestMethod.Get));
        }

        [Fact]
        public void StartShowsTheTabAndLoadSetsTheClientHeaders()
        {
            using (var session = new AddInSession())
            {
                Assert.StartsWith("Tab \"Mileto\"", session.Excel.RibbonText());
                Assert.Contains("Group grpUser (hidden)", session.Excel.RibbonText());
                // Loading the add-in is enough to make the version request. The log line holds the
                // method, the path, both client headers and the status code.
                Assert.Contains("GET /v1/excelversion Auth-Type=Excel Mileto-Excel-Addin-Version=1.1.0.0 -> 200", session.Api.Log.ToString());
            }
        }

        [Fact]
        public void SignInStoresTheTokenShowsTheEmailAndGoesOn()
        {
            using (var session = new AddInSession())
            {
                // The handler is queued before Press because Upload first shows the login dialog
                // and the press waits on it. After sign-in, the upload dialog stays open, which
                // the session's SignIn relies on when it closes that dialog.
                session.WhenShown("Login", form => Login(form, "ann@example.com", "maps4ann"));
                Assert.Equal("", session.Press("Upload"));
                // ApiHost resets the static token to empty, so a non-empty value here means the
                // login stored one.
                Assert.NotEqual("", AuthKey.Token);
                Assert.Contains("Group grpUser\n    Label \"You are signed in as\"\n    Label \"ann@example.com\"", session.Excel.RibbonText().Replace("\r", ""));
                Assert.NotNull(Form("InputRangeDialog"));
                // The pattern ends in a newline right after the label, so it matches only when the
                // button has no "(hidden)" suffix.
                Assert.Contains("Button \"Upgrade\"\n", session.Excel.RibbonText().Replace("\r", ""));
            }
        }

        [Fact]
        public void SignInRefusesABadEmailOrEmptyPasswordAndShowsTheApisMessage()
        {
            using (var session = new AddInSession())
            {
                // The three messages are collected inside the one dialog showing and compared
                // after Press returns, once the handler has cancelled the dialog.
                string[] messages = new string[3];
                session.WhenShown("Login", form =>
                {
                    Login(form, "ann@", "maps4ann");
                    messages[0] = Control<Label>(form, "lblMessage").Text;
                    Login(form, "ann@example.com", "");
                    messages[1] = Control<Label>(form, "lblMessage").Text;
                    // The malformed email and the empty password are refused in the dialog itself,
                    // so no authenticate request has reached the API yet. The wrong password that
                    // follows does go to the API, and its refusal is shown in the label.
                    Assert.DoesNotContain("/authenticate", session.Api.Log.ToString());
                    Login(form, "ann@example.com", "wrong");
                    messages[2] = Control<Label>(form, "lblMessage").Text;
                    Control<Button>(form, "btnCancel").PerformClick();
                });
                // Maps also asks for sign-in first. Cancelling leaves the token empty, and the map
                // dialog never opens.
                session.Press("Maps");
                Assert.Equal(new[] { "Enter a valid email address.", "Enter your password.", "Invalid email or password." }, messages);
                Assert.Equal("", AuthKey.Token);
                Assert.Null(Form("OpenMap"));
            }
        }

        [Fact]
        public void UploadSendsTheRangeAsANewDataset()
        {
            using (var session = new AddInSession())
            {
                session.SignIn();
                session.Press("Upload");
                var dialog = Form("InputRangeDialog");
                // The default CSV has a header row and two records over two columns, so the
                // suggested range is A1:B3.
                Assert.Equal("$A$1:$B$3", Control<TextBox>(dialog, "txtRange").Text);
                Control<TextBox>(dialog, "txtName").Text = "Branches";
                Control<Button>(dialog, "btnSend").PerformClick();
                Assert.Equal("\"Branches\" was uploaded: 2 columns, 2 records.", Control<Label>(dialog, "lblMessage").Text);

                var branches = Fetch("Branches");
                Assert.Equal(new[] { "Store", "City" }, branches.Columns.Select(c => c.Name));
                Assert.Equal(new[] { "West", "Reno" }, branches.Records[1].Values);

                // The API's refusal shows in the dialog.
                Control<TextBox>(dialog, "txtName").Text = "stores";
                Control<Button>(dialog, "btnSend").PerformClick();
                // The sample data already holds a dataset named Stores, and the lowercase name is
                // refused too, so the duplicate check ignores case.
                Assert.Equal("A data set named stores already exists.", Control<Label>(dialog, "lblMessage").Text);
            }
        }

        [Fact]
        public void ReplaceSendsTheRangeToThePickedDataset()
        {
            // This workbook has one record and a Zip column, so the replace reports 1 record, and
            // the State column that Stores had before is gone afterwards.
            using (var session = new AddInSession("Store,Zip\nEast,83702\n"))
            {
                session.SignIn();
                session.Press("Replace");
                var dialog = Form("InputRangeDialog");
                Control<Button>(dialog, "btnSend").PerformClick();
                // Send with no dataset picked only sets a message in the dialog.
                Assert.Equal("Pick a dataset.", Control<Label>(dialog, "lblMessage").Text);

                var datasets = Control<ComboBox>(dialog, "cboDatasets");
                // The combo box holds Dataset objects, so the selection is made with one of its
                // own items, not by text.
                datasets.SelectedItem = datasets.Items.Cast<Dataset>().Single(d => d.Name == "Stores");
                Control<Button>(dialog, "btnSend").PerformClick();
                Assert.Equal("\"Stores\" was replaced: 2 columns, 1 records.", Control<Label>(dialog, "lblMessage").Text);
                var stores = Fetch("Stores");
                Assert.Equal(new[] { "Store", "Zip" }, stores.Columns.Select(c => c.Name));
                Assert.Equal(new[] { "East", "83702" }, stores.Records.Single().Values);
            }
        }

        [Fact]
        public void DownloadWritesThePickedDatasetIntoANewWorksheet()
        {
            using (var session = new AddInSession())
            {
                session.SignIn();
                string message = null;
                session.WhenShown("DownloadDataset", form =>
                {
                    // The first click checks the refusal with nothing selected. The handler then
                    // picks the first entry, which the result shows is Stores.
                    Control<Button>(form, "btnDownload").PerformClick();
                    message = Control<Label>(form, "lblMessage").Text;
                    Control<ListBox>(form, "lstDatasets").SelectedIndex = 0;
                    Control<Button>(form, "btnDownload").PerformClick();
                });
                session.Press("Download");
                Assert.Equal("Pick a dataset.", message);
                Assert.Equal("Imported \"Stores\" into Sheet1: 3 columns, 2 records.", Control<Label>(Form("ImportDataDialog"), "lblMessage").Text);
                // Stores has a header row plus 2 records over 3 columns, so the new sheet's used
                // range is A1:C3.
                Assert.Equal("Sheet1 $A$1:$C$3\nStore,City,State\nNorth,Denver,CO\nSouth,Austin,TX\n", session.Excel.SheetText().Replace("\r", ""));

                // The next press closes the import dialog and any other open window first.
                var other = new Form();
                other.Show();
                Assert.Equal("", session.Press("Upload"));
                Assert.Null(Form("ImportDataDialog"));
                // IsDisposed, not just hidden, shows that the press closed a form the add-in never
                // opened.
                Assert.True(other.IsDisposed);
            }
        }

        [Fact]
        public void OpenMapStartsTheBrowserAtTheMapsAddress()
        {
            using (var session = new AddInSession())
            {
                session.SignIn();
                string message = null;
                session.WhenShown("OpenMap", form =>
                {
                    // The sample data holds a single map, which the Single call after Press also
                    // requires.
                    Control<ListBox>(form, "lstMaps").SelectedIndex = 0;
                    Control<Button>(form, "btnOpen").PerformClick();
                    message = Control<Label>(form, "lblMessage").Text;
                    form.Close();
                });
                session.Press("Maps");
                // Mono can't start a browser, so the dialog gives the address instead.
                string mapId = MiletoHttpClient.GetList<Map>(MiletoHttpClient.Request(Urls.Maps, RestMethod.Get)).Single().Id;
                // The fallback message carries the map url, built from the app url and the map's
                // encoded id.
                Assert.Equal("The browser could not be started. The map is at http://app.mileto.test/map/" + mapId, message);
            }
        }

        [Fact]
        public void LogoutClearsTheTokenAndTheNextPressAsksAgain()
        {
            using (var session = new AddInSession())
            {
                session.SignIn();
                session.Press("Logout");
                Assert.Equal("", AuthKey.Token);
                // Logout hides the user group and also clears the email label.
                Assert.Contains("Group grpUser (hidden)\n    Label \"You are signed in as\"\n    Label \"\"", session.Excel.RibbonText().Replace("\r", ""));

                bool asked = false;
                session.WhenShown("Login", form =>
                {
                    asked = true;
                    form.Close();
                });
                // With the token empty, Download asks for sign-in again. Closing the dialog ends
                // the press.
                session.Press("Download");
                Assert.True(asked);
            }
        }

        [Fact]
        public void WebPageButtonsRaiseNoError()
        {
            using (var session = new AddInSession())
            {
                // Both outputs are joined, so the assertion fails if either press prints anything.
                Assert.Equal("", session.Press("Mileto") + session.Press("Help"));
            }
        }

        [Fact]
        public void UpgradeShowsAfterACancelledSignInWhenANewerVersionIsKnown()
        {
            using (var session = new AddInSession())
            {
                Assert.Contains("Button \"Upgrade\" (hidden)", session.Excel.RibbonText());
                session.WhenShown("Login", form => form.Close());
                // Only closing the login dialog, without signing in, is enough here for the ribbon
                // to show Upgrade.
                session.Press("Maps");
                Assert.Contains("Button \"Upgrade\"\n", session.Excel.RibbonText().Replace("\r", ""));
                Assert.Equal("", session.Press("Upgrade"));
            }
        }
    }
}
