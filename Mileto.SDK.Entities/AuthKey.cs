namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Singleton to stor Authentication Token
    /// </summary>
    public static class AuthKey
    {
        /// <summary>
        /// Starts empty. While the token is empty or null, requests carry no Auth-Token header.
        /// </summary>
        private static string _token = "";

        public static string Token => _token;

        /// <summary>
        /// Set the token for the client
        /// </summary>
        /// <param name="token"></param>
        public static void SetAuthToken(string token)
        {
            _token = token;
        }
    }
}
