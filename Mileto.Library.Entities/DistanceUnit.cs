/*
 * Names four distance units numbered 1 to 4, leaving 0 unnamed. User.PreferredDistanceUnit uses
 * it.
 */
namespace Mileto.Library.Entities
{
    public enum DistanceUnit
    {
        Miles = 1,
        Kilometers = 2,
        Yards = 3,
        Meters = 4
    }
}
