/*
 * Ties an email and a user id to an EvidType and an expiry time.
 */
using System;

namespace Mileto.Library.Entities
{
    public class Evid
    {
        public string Email { get; set; }

        public Guid UserId { get; set; }

        public EvidType Type { get; set; }

        public DateTime ExpireDate { get; set; }
    }
}
