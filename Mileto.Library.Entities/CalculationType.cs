/*
 * Lists comparison operators numbered 1 to 10, covering equality, containment, prefix, suffix and
 * ordering tests.
 */
namespace Mileto.Library.Entities
{
    public enum CalculationType
    {
        Equal = 1,
        NotEqual = 2,
        Contain = 3,
        NotContain = 4,
        BeginWith = 5,
        EndWith = 6,
        Greater = 7,
        GreaterThanEqual = 8,
        LessThan = 9,
        LessThanEqual = 10
    }
}
