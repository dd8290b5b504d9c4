/*
 * Chooses between two heatmap styles: areas around pins, or overlap.
 */
namespace Mileto.Library.Entities
{
    public enum HeatmapType
    {
        AreasAroundPins = 1,
        Overlap = 2
    }
}
