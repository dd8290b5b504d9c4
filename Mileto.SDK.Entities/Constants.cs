namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Constants values
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// API Url
        /// </summary>
        private static string _webApiUrl = "https://api.mileto.example/v1";

        /// <summary>
        /// Application Url
        /// </summary>
        private static string _appUrl = "https://app.mileto.example";

        /// <summary>
        /// Main site url
        /// </summary>
        private static string _miletoUrl = "https://mileto.example";

        /// <summary>
        /// Getter/Setter for AppUrl
        /// </summary>
        public static string AppUrl
        {
            get => _appUrl;
            set => _appUrl = value;
        }


        /// <summary>
        /// Getter/Setter for WebApiUrl
        /// </summary>
        public static string WebApiUrl
        {
            // Settable at runtime. Urls reads this on every access and lowercases it, so a change
            // applies to the next request built.
            get => _webApiUrl;
            set => _webApiUrl = value;
        }

        /// <summary>
        /// Getter/Setter for Main site url
        /// </summary>
        public static string MiletoUrl
        {
            // Only stored here; Urls builds no endpoint from this value.
            get => _miletoUrl;
            set => _miletoUrl = value;
        }
    }
}
