namespace Mileto.Excel2013AddIn
{
    partial class DownloadDataset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDatasets = new System.Windows.Forms.Label();
            this.lstDatasets = new System.Windows.Forms.ListBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDatasets
            // 
            this.lblDatasets.Location = new System.Drawing.Point(12, 12);
            this.lblDatasets.Name = "lblDatasets";
            this.lblDatasets.Size = new System.Drawing.Size(288, 20);
            this.lblDatasets.Text = "Dataset to download";
            // 
            // lstDatasets
            // 
            this.lstDatasets.DisplayMember = "Name";
            this.lstDatasets.Location = new System.Drawing.Point(12, 35);
            this.lstDatasets.Name = "lstDatasets";
            this.lstDatasets.Size = new System.Drawing.Size(288, 130);
            this.lstDatasets.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 172);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(288, 35);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(144, 213);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 25);
            this.btnDownload.TabIndex = 3;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // DownloadDataset
            // 
            this.AcceptButton = this.btnDownload;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 250);
            this.Controls.Add(this.lblDatasets);
            this.Controls.Add(this.lstDatasets);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadDataset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download a Mileto Dataset";
            this.Load += new System.EventHandler(this.DownloadDataset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDatasets;
        private System.Windows.Forms.ListBox lstDatasets;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnCancel;
    }
}
