/*
 * Plain data holder for a label with an id, grouping key, level, list of ordinals, class name,
 * background and column flag.
 */
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class MiletoLabel
    {
        public int Id { get; set; }
        public string GroupingKey { get; set; }
        public int Level { get; set; }
        public List<int> Ordinals { get; set; }
        public string ClassName { get; set; }
        public string Background { get; set; }
        public bool ShowColumn { get; set; }
    }
}
