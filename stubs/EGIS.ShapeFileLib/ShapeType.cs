// A small replacement for the unavailable EGIS.ShapeFileLib, with only the members this program calls.
// ShapeType: the ESRI shape type codes as stored in the .shp header. The program compares a file's
// type with Point/PolyLine/Polygon and their M/Z variants and shows ShapeType.ToString() to the
// user, so the other standard codes are named too, to show a name for any file opened.
namespace EGIS.ShapeFileLib
{
    public enum ShapeType
    {
        NullShape = 0,
        Point = 1,
        PolyLine = 3,
        Polygon = 5,
        MultiPoint = 8,
        PointZ = 11,
        PolyLineZ = 13,
        PolygonZ = 15,
        PointM = 21,
        PolyLineM = 23,
        PolygonM = 25,
    }
}
