namespace Mileto.Library.Entities
{
    /// <summary>
    /// All is 0 and is therefore the default value. User and Mileto are 1 and 2.
    /// </summary>
    public enum DatasetType
    {
        All = 0,
        User = 1,
        Mileto = 2
    }
}
