/*
 * Says whether items are joined and, if so, by And or Or, numbered 1 to 3.
 */
namespace Mileto.Library.Entities
{
    public enum JoinType
    {
        NoJoin = 1,
        And = 2,
        Or = 3
    }
}
