/*
 * Separates string from numeric values; String is 0 and the default.
 */
namespace Mileto.Library.Entities
{
    public enum DataType
    {
        String = 0,
        Number= 1
    }
}
