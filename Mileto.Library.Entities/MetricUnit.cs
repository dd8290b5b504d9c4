namespace Mileto.Library.Entities
{
    /// <summary>
    /// Has the same names and values as MesurementUnit.
    /// </summary>
    public enum MetricUnit
    {
        METERS = 1,
        KILOMETERS = 2,
        YARDS = 3,
        MILES = 4
    }
}
