/*
 * An enum without members, so its values come only from casting integers.
 */
namespace Mileto.Library.Entities
{
    public enum ShapeGroupType
    {
    }
}
