/*
 * Result pair of an updated flag and a message; the empty constructor yields false with an empty
 * message.
 */
namespace Mileto.Library.Entities
{
    public class FreeDelinqentUserPlan
    {
        public bool Updated;
        public string Message;
        public FreeDelinqentUserPlan() { Updated = false; Message = ""; }
        public FreeDelinqentUserPlan(bool updated, string message) { Updated = updated; Message = message; }
    }
}
