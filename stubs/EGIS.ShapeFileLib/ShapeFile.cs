// A small replacement for the unavailable EGIS.ShapeFileLib, with only the members this program calls.
// ShapeFile: reads a whole shapefile (.shp, .shx, .dbf) through NetTopologySuite.IO.Esri.Shapefile
// when it is opened, then closes the files; the shapes and attribute values are kept in memory.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using Nts = NetTopologySuite.IO.Esri;

namespace EGIS.ShapeFileLib
{
    public sealed class ShapeFile
    {
        private readonly string[] _fieldNames;
        private readonly List<string[]> _values = new List<string[]>();          // per record, per field
        private readonly List<ReadOnlyCollection<PointD[]>> _shapes = new List<ReadOnlyCollection<PointD[]>>();

        /// <summary>Opens and reads the shapefile at <paramref name="shapeFilePath"/> (the .shp path).</summary>
        public ShapeFile(string shapeFilePath)
        {
            // QuickFix takes the rings in file order (outer ring, then its holes) whatever their
            // orientation, so a ring written counter-clockwise is still read as a polygon.
            var options = new ShapefileReaderOptions { GeometryBuilderMode = GeometryBuilderMode.QuickFixInvalidShapes };
            using (ShapefileReader reader = Nts.Shapefile.OpenRead(shapeFilePath, options))
            {
                ShapeType = (ShapeType)(int)reader.ShapeType;
                _fieldNames = reader.Fields.Select(f => f.Name).ToArray();
                while (reader.Read(out bool deleted))
                {
                    _shapes.Add(ToParts(reader.Geometry));
                    _values.Add(reader.Fields.Select(f => ToText(f.Value)).ToArray());
                }
            }
        }

        /// <summary>The shape type in the .shp header.</summary>
        public ShapeType ShapeType { get; }

        public int RecordCount => _shapes.Count;

        /// <summary>The .dbf column names, in file order.</summary>
        public string[] GetAttributeFieldNames() => (string[])_fieldNames.Clone();

        /// <summary>
        /// The values of attribute column <paramref name="fieldIndex"/>, one string per record in
        /// record order. Blank values are "", numbers use the invariant culture ("12.5").
        /// </summary>
        public string[] GetRecords(int fieldIndex) => _values.Select(r => r[fieldIndex]).ToArray();

        /// <summary>
        /// The parts of record <paramref name="recordIndex"/>: one array for a point (or all points
        /// of a multipoint), one per line of a polyline, one per ring of a polygon (each outer
        /// ring followed by its holes, closing point included). A null shape has no parts.
        /// </summary>
        public ReadOnlyCollection<PointD[]> GetShapeDataD(int recordIndex) => _shapes[recordIndex];

        /// <summary>Nothing left to release: the files were read and closed when opened.</summary>
        public void Close()
        {
        }

        private static ReadOnlyCollection<PointD[]> ToParts(Geometry geometry)
        {
            var parts = new List<PointD[]>();
            AddParts(geometry, parts);
            return parts.AsReadOnly();
        }

        private static void AddParts(Geometry g, List<PointD[]> parts)
        {
            if (g == null || g.IsEmpty) return;
            if (g is Polygon polygon)
            {
                parts.Add(ToPoints(polygon.ExteriorRing.Coordinates));
                foreach (var hole in polygon.InteriorRings) parts.Add(ToPoints(hole.Coordinates));
            }
            else if (g is MultiPoint)
                parts.Add(ToPoints(g.Coordinates));
            else if (g is GeometryCollection collection) // MultiLineString, MultiPolygon
                foreach (var member in collection.Geometries) AddParts(member, parts);
            else // Point, LineString
                parts.Add(ToPoints(g.Coordinates));
        }

        private static PointD[] ToPoints(Coordinate[] coordinates) =>
            coordinates.Select(c => new PointD(c.X, c.Y)).ToArray();

        private static string ToText(object value)
        {
            switch (value)
            {
                case null: return "";
                case string s: return s;
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case DateTime t: return t.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                case bool b: return b ? "T" : "F";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
