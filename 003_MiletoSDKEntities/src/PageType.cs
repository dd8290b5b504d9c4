namespace Mileto.SDK.Entities
{
    /// <summary>
    /// List of Addin pages
    /// </summary>
    public enum PageType
    {
        /// <summary>
        /// Numbering starts at 1, so default(PageType) is none of these pages.
        /// </summary>
        DatasetCreate = 1,
        DatasetReplace = 2,
        DatasetDownload = 3,
        MapOpen = 4
    }
}
