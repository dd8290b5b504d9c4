/*
 * Sends a block of cells from the active sheet to the API, either as a new dataset or as the
 * replacement of an existing one, as pageType chooses. Loading shows the current range and, for a
 * replacement, fetches the dataset list; sending reads the range, builds a Dataset and POSTs or
 * PUTs it as JSON through ApiCall.Send. pageType must be set before the dialog loads, since the
 * controls are chosen from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using Excel = Microsoft.Office.Interop.Excel;

namespace Mileto.Excel2013AddIn
{
    public partial class InputRangeDialog : Form
    {
        /// <summary>
        /// UploadDataset or ReplaceDataset.
        /// </summary>
        internal PageType pageType;

        public InputRangeDialog()
        {
            InitializeComponent();
        }

        private bool IsReplace => pageType == PageType.ReplaceDataset;

        private void InputRangeDialog_Load(object sender, EventArgs e)
        {
            // Starts from the address of GetActiveSheetRange in A1 style, such as $A$1:$D$20; the
            // user may edit it before sending.
            txtRange.Text = Globals.ThisAddIn.GetActiveSheetRange().Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing];
            txtName.Visible = !IsReplace;
            // txtName and cboDatasets sit at the same spot, so exactly one of them is shown.
            cboDatasets.Visible = IsReplace;
            lblName.Text = IsReplace ? "Dataset to replace" : "Dataset name";
            btnSend.Text = IsReplace ? "Replace" : "Upload";
            if (IsReplace)
            {
                string error;
                var datasets = ApiCall.Send(Urls.Datasets, RestMethod.Get, "", MiletoHttpClient.GetList<Dataset>, out error);
                if (datasets != null)
                {
                    cboDatasets.Items.AddRange(datasets.ToArray());
                }
                lblMessage.Text = error ?? "";
            }
        }

        /// <summary>
        /// Sends the range: its first row gives the headers, the other rows the records.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            var target = cboDatasets.SelectedItem as Dataset;
            if (IsReplace && target == null)
            {
                lblMessage.Text = "Pick a dataset.";
                return;
            }
            try
            {
                // The typed address is resolved on the active sheet and kept in globalRange; an
                // address Excel can't parse throws and is reported below.
                Globals.ThisAddIn.globalRange = ((Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet).Range[txtRange.Text];
            }
            catch
            {
                lblMessage.Text = "Enter a range of the active sheet, such as A1:D20.";
                return;
            }

            // Value2 of a multi-cell range is a 1-based two-dimensional array: for A1:C4, row 1
            // gives three column names and rows 2 to 4 give three records of three strings each.
            var values = (object[,])Globals.ThisAddIn.globalRange.Value2;
            var dataset = new Dataset("") { Name = IsReplace ? target.Name : txtName.Text };
            for (int column = 1; column <= values.GetLength(1); column++)
            {
                dataset.Columns.Add(new Column(Convert.ToString(values[1, column], CultureInfo.InvariantCulture)));
            }
            for (int row = 2; row <= values.GetLength(0); row++)
            {
                var record = new Record { Values = new List<string>() };
                for (int column = 1; column <= values.GetLength(1); column++)
                {
                    record.Values.Add(Convert.ToString(values[row, column], CultureInfo.InvariantCulture));
                }
                dataset.Records.Add(record);
            }

            string error;
            // A replacement PUTs to the picked dataset's own URL; a new dataset is POSTed to the
            // collection.
            var saved = ApiCall.Send(IsReplace ? Urls.Datasets + "/" + target.Id : Urls.Datasets, IsReplace ? RestMethod.Put : RestMethod.Post,
                JsonConvert.SerializeObject(dataset), MiletoHttpClient.GetObject<Dataset>, out error);
            lblMessage.Text = error ?? "\"" + saved.Name + "\" was " + (IsReplace ? "replaced" : "uploaded") + ": "
                + saved.Columns.Count + " columns, " + saved.Records.Count + " records.";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
