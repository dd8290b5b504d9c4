/*
 * Fetches the dataset named by Id when the dialog loads, writes it into a new worksheet and
 * reports the outcome in its label. Id must be set before the dialog is shown, as the request URL
 * is built from it on load.
 */
using System;
using System.Windows.Forms;
using Mileto.SDK.Entities;
using Excel = Microsoft.Office.Interop.Excel;

namespace Mileto.Excel2013AddIn
{
    public partial class ImportDataDialog : Form
    {
        public ImportDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the dataset to import.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Writes the dataset into a new worksheet: its headers in row 1, its records below.
        /// </summary>
        private void ImportDataDialog_Load(object sender, EventArgs e)
        {
            string error;
            var dataset = ApiCall.Send(Urls.Datasets + "/" + Id, RestMethod.Get, "", MiletoHttpClient.GetObject<Dataset>, out error);
            // On a failed call Send returns null with the message in error, and no sheet is added.
            if (dataset == null)
            {
                lblMessage.Text = error;
                return;
            }

            var sheet = (Excel.Worksheet)Globals.ThisAddIn.Application.Worksheets.Add();
            for (int column = 0; column < dataset.Columns.Count; column++)
            {
                sheet.Cells[1, column + 1] = dataset.Columns[column].Name;
            }
            for (int row = 0; row < dataset.Records.Count; row++)
            {
                // Cells are 1-based and row 1 holds the headers, so record 0 lands in row 2 from
                // column 1; each record fills as many cells as it has values.
                for (int column = 0; column < dataset.Records[row].Values.Count; column++)
                {
                    sheet.Cells[row + 2, column + 1] = dataset.Records[row].Values[column];
                }
            }
            lblMessage.Text = "Imported \"" + dataset.Name + "\" into " + sheet.Name + ": " + dataset.Columns.Count
                + " columns, " + dataset.Records.Count + " records.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
