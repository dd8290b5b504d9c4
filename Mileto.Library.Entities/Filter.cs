/*
 * Plain data holder for an ordered filter entry with a string id, type, subtype, header and value;
 * it has no logic.
 */
using System;

namespace Mileto.Library.Entities
{
    public class Filter
    {
        public String Id { get; set; }
        public int Order { get; set; }
        public FilterType Type { get; set; }
        public FilterSubType SubType { get; set; }
        public string Header { get; set; }
        public string Value { get; set; }
    }
}
