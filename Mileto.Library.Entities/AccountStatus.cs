/*
 * Lists account billing states, numbered from 2 with no zero member.
 */
namespace Mileto.Library.Entities
{
    public enum AccountStatus
    {
        Active = 2,
        Delinquent = 3,
        Unpaid = 4,
    }
}
