namespace Mileto.Library.Entities
{
    /// <summary>
    /// Names map dataset features; Default is -1, so 0 means Label.
    /// </summary>
    public enum MapDatasetFeatureType
    {
        Label = 0,
        Filter = 1,
        FilterAttr = 2,
        SubLayer = 3,
        Heatmap = 4,
        Default = -1
    }
}
