/*
 * Has the same four units as DistanceUnit, but meters and miles swap values, so the numbers do not
 * carry across between the two.
 */
namespace Mileto.Library.Entities
{
    public enum MesurementUnit
    {
        METERS = 1,
        KILOMETERS = 2,
        YARDS = 3,
        MILES = 4
    }
}
