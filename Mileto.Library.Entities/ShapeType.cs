namespace Mileto.Library.Entities
{
    /// <summary>
    /// Lists geometry kinds numbered 1 to 10, from Point through GeometryCollection, leaving 0
    /// unnamed.
    /// </summary>
    public enum ShapeType
    {
        Point = 1,
        LineString = 2,
        CircularString = 3,
        CompoundCurve = 4,
        Polygon = 5,
        CurvePolygon = 6,
        MultiPoint = 7,
        MultiLineString = 8,
        MultiPolygon = 9,
        GeometryCollection = 10
    }
}
