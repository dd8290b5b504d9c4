/*
 * Splits filters into selection and calculation kinds, numbered 1 and 2.
 */
namespace Mileto.Library.Entities
{
    public enum FilterType
    {
        Selection = 1,
        Calculation = 2
    }
}
