/*
 * Plain mutable data holder with no logic; Ordinals stays null until a caller assigns a list.
 */
namespace Mileto.Library.Entities {
	using System.Collections.Generic;

	public class Label {

		public int Id { get; set; }

		public string GroupingKey { get; set; }

		public int Level { get; set; }

		public List<int> Ordinals { get; set; }

		public string ClassName { get; set; }

		public string Background { get; set; }

		public bool ShowColumn { get; set; }
	}
}
