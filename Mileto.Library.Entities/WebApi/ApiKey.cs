/*
 * Stores an API key with an integer Id, a name, its value, an active flag, a Limit flag and a
 * ValidFrom to ValidTo date range.
 */
using System;

namespace Mileto.Library.Entities.WebApi
{
    public class ApiKey
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string KeyValue { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public bool IsActive { get; set; }

        public bool Limit { get; set; }
    }
}
