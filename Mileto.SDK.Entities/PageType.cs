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
        UploadDataset = 1,
        ReplaceDataset = 2,
        DownloadDataset = 3,
        OpenMap = 4
    }
}
