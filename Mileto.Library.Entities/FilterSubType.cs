/*
 * Values 1 to 4 are selection actions, and 5 to 7 are calculation modes: single, AND-joined and
 * OR-joined.
 */
namespace Mileto.Library.Entities
{
    public enum FilterSubType
    {
        SELECT = 1,
        UNSELECT = 2,
        SELECTALL = 3,
        UNSELECTALL = 4,
        CALCULATION_SINGLE = 5,
        CALCULATION_AND = 6,
        CALCULATION_OR = 7
    }
}
