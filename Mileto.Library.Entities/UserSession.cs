/*
 * Session record tying a session id to user and account ids, with last-access, persistence and
 * mirror flags.
 */
using System;

namespace Mileto.Library.Entities
{
    public class UserSession
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public Guid AccountId { get; set; }
        private string _email;
        /// <summary>
        /// Stores the address in lower case; a null value throws because ToLower is called on it.
        /// </summary>
        public string Email { get { return _email; } set { _email = value.ToLower(); } }
        public DateTime LastAccess { get; set; }
        public bool IsPersistent { get; set; }
        public bool IsMirror { get; set; }
    }
}
