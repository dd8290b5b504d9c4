/*
 * A column's name and Ordinal; neither value is checked here.
 */
namespace Mileto.Library.Entities
{
    public class Column
    {
        public string Name { get; set; }

        public int Ordinal { get; set; }
    }
}
