/*
 * An empty class: it has no members and carries no data.
 */
namespace Mileto.Library.Entities
{
    public class CellValue
    {
    }
}
