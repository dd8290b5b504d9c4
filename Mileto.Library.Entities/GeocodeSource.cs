/*
 * Names three geocoding sources numbered 1 to 3, leaving 0 unnamed.
 */
namespace Mileto.Library.Entities
{
    public enum GeocodeSource
    {
        Mileto = 1,
        Gfarm = 2,
        Osm = 3
    }
}
