/*
 * Plain data holder for a named, orderable group with a collapsed flag and its list of Calculation
 * entries.
 */
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class Group
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Collapsed { get; set; }
        public List<Calculation> Calculations { get; set; }
        public int Order { get; set; }
    }
}
