/*
 * Lets the user pick one of their datasets: loading fills the list from the API through
 * ApiCall.Send, and Download stores the picked item's Id and closes with OK, so the caller reads
 * Id only after an OK result.
 */
using System;
using System.Windows.Forms;
using Mileto.SDK.Entities;

namespace Mileto.Excel2013AddIn
{
    public partial class DownloadDataset : Form
    {
        public DownloadDataset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the dataset picked, set when the dialog closes with OK.
        /// </summary>
        public string Id { get; set; }

        private void DownloadDataset_Load(object sender, EventArgs e)
        {
            string error;
            var datasets = ApiCall.Send(Urls.Datasets, RestMethod.Get, "", MiletoHttpClient.GetList<Dataset>, out error);
            if (datasets != null)
            {
                lstDatasets.Items.AddRange(datasets.ToArray());
            }
            // Count is read only when error is null, which Send leaves only after an OK answer; an
            // empty list gets its own hint.
            lblMessage.Text = error ?? (datasets.Count == 0 ? "Your account has no datasets yet." : "");
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            var dataset = lstDatasets.SelectedItem as Dataset;
            if (dataset == null)
            {
                lblMessage.Text = "Pick a dataset.";
                return;
            }
            Id = dataset.Id;
            DialogResult = DialogResult.OK;
        }
    }
}
