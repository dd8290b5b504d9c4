/*
 * Lists the user's maps, fetched through ApiCall.Send on load, and opens the picked one in the
 * default browser.
 */
using System;
using System.Windows.Forms;
using Mileto.SDK.Entities;

namespace Mileto.Excel2013AddIn
{
    public partial class OpenMap : Form
    {
        public OpenMap()
        {
            InitializeComponent();
        }

        private void OpenMap_Load(object sender, EventArgs e)
        {
            string error;
            var maps = ApiCall.Send(Urls.Maps, RestMethod.Get, "", MiletoHttpClient.GetList<Map>, out error);
            if (maps != null)
            {
                lstMaps.Items.AddRange(maps.ToArray());
            }
            // Count is read only when error is null, after an OK answer.
            lblMessage.Text = error ?? (maps.Count == 0 ? "Your account has no maps yet." : "");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            var map = lstMaps.SelectedItem as Map;
            if (map == null)
            {
                lblMessage.Text = "Pick a map.";
                return;
            }

            string url = Urls.AppUrl + "/map/" + map.Id;
            try
            {
                // Process.Start hands the URL to the shell's default handler; if it throws, the
                // dialog stays open and shows the URL so the user can open it by hand.
                System.Diagnostics.Process.Start(url);
                DialogResult = DialogResult.OK;
            }
            catch
            {
                lblMessage.Text = "The browser could not be started. The map is at " + url;
            }
        }
    }
}
