namespace Mileto.SDK.Entities
{
    /// <summary>
    /// List of Rest methods
    /// </summary>
    public enum RestMethod
    {
        /// <summary>
        /// Names are uppercased to form the HTTP verb, so renaming one changes the request method.
        /// </summary>
        Get,
        Post,
        Put,
        Delete
    }
}
