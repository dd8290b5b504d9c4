using System;
using System.Configuration;
using Mileto.SDK.Entities;
using Newtonsoft.Json.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace Mileto.Excel2013AddIn
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Email of the signed-in user, shown on the ribbon.
        /// </summary>
        internal string userEmail;

        /// <summary>
        /// True when the API knows a newer add-in version than this one.
        /// </summary>
        internal bool isLatestVersionAvailable;

        /// <summary>
        /// The range chosen for the running upload or replace.
        /// </summary>
        internal Excel.Range globalRange;

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // The add-in's own settings point it at the API and the app.
            string apiSite = ConfigurationManager.AppSettings["api_site"];
            string appSite = ConfigurationManager.AppSettings["app_site"];
            if (!string.IsNullOrEmpty(apiSite))
            {
                Constants.WebApiUrl = apiSite;
            }
            if (!string.IsNullOrEmpty(appSite))
            {
                Constants.AppUrl = appSite;
            }

            try
            {
                using (var response = MiletoHttpClient.Request(Urls.ExcelVersion, RestMethod.Get))
                {
                    var latest = new Version((string)MiletoHttpClient.GetObject<JObject>(response)["Version"]);
                    isLatestVersionAvailable = latest > typeof(ThisAddIn).Assembly.GetName().Version;
                }
            }
            catch
            {
                // No answer or no version: no upgrade notice.
            }
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The used range of the active sheet.
        /// </summary>
        internal Excel.Range GetActiveSheetRange()
        {
            return ((Excel.Worksheet)Application.ActiveSheet).UsedRange;
        }

        private void InternalStartup()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
            this.Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }
    }
}
