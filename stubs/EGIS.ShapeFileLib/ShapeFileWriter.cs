// A small replacement for the unavailable EGIS.ShapeFileLib, with only the members this program calls.
// ShapeFileWriter: writes a .shp/.shx/.dbf shapefile (and a .cpg naming the text encoding, UTF-8)
// through NetTopologySuite.IO.Esri.Shapefile. Attribute values arrive as strings, one per field;
// numeric fields get the parsed number, or stay blank when the text is empty, is not a number
// or does not fit the field's width with its decimals.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Nts = NetTopologySuite.IO.Esri;

namespace EGIS.ShapeFileLib
{
    public sealed class ShapeFileWriter
    {
        private readonly ShapefileWriter _writer;
        private readonly ShapeType _shapeType;
        private readonly GeometryFactory _factory = new GeometryFactory();

        private ShapeFileWriter(ShapefileWriter writer, ShapeType shapeType)
        {
            _writer = writer;
            _shapeType = shapeType;
        }

        /// <summary>
        /// Creates (or overwrites) folder\rootName.shp, .shx, .dbf and .cpg. Field names longer
        /// than 10 characters are cut to 10; a name used twice (ignoring case) gets a suffix
        /// _1, _2, ... (e.g. a second "TimeMaxOcc" becomes "TimeMaxO_1"). Character widths are
        /// kept within 1..254.
        /// </summary>
        public static ShapeFileWriter CreateWriter(string folder, string rootName, ShapeType shapeType, DbfFieldDesc[] fields)
        {
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var dbfFields = new DbfField[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                string name = fields[i].FieldName ?? "";
                if (name.Length > 10) name = name.Substring(0, 10);
                for (int k = 1; used.Contains(name); k++)
                {
                    string suffix = "_" + k.ToString(CultureInfo.InvariantCulture);
                    string stem = fields[i].FieldName ?? "";
                    name = stem.Substring(0, Math.Min(stem.Length, 10 - suffix.Length)) + suffix;
                }
                used.Add(name);
                int length = Math.Min(254, Math.Max(1, fields[i].FieldLength));
                if (fields[i].FieldType == DbfFieldType.Character)
                    dbfFields[i] = new DbfCharacterField(name, length);
                else
                    dbfFields[i] = new DbfNumericDoubleField(name, length, Math.Max(0, Math.Min(fields[i].DecimalCount, length - 2)));
            }
            var options = new ShapefileWriterOptions((Nts.ShapeType)(int)shapeType, dbfFields);
            string path = Path.Combine(folder, rootName + ".shp");
            return new ShapeFileWriter(Nts.Shapefile.OpenWrite(path, options), shapeType);
        }

        /// <summary>
        /// Adds one record whose shape is made of the first pointCount points (a point file takes
        /// the first point). A count larger than the array throws.
        /// </summary>
        public void AddRecord(PointD[] points, int pointCount, string[] fieldData)
        {
            AddRecord(new ReadOnlyCollection<PointD[]>(new[] { new ArraySegment<PointD>(points, 0, pointCount).ToArray() }), fieldData);
        }

        /// <summary>
        /// Adds one record made of the given parts: a line per part for a polyline file, a ring
        /// per part for a polygon file (each ring is closed if it is not, and written clockwise as
        /// the format requires; each ring is taken as a separate outer ring).
        /// </summary>
        public void AddRecord(ReadOnlyCollection<PointD[]> parts, string[] fieldData)
        {
            _writer.Geometry = BuildGeometry(parts);
            for (int i = 0; i < _writer.Fields.Count; i++)
            {
                string text = (fieldData != null && i < fieldData.Length) ? fieldData[i] : null;
                DbfField field = _writer.Fields[i];
                field.Value = field is DbfCharacterField ? text : ToNumber(text, field);
            }
            _writer.Write();
        }

        /// <summary>Finishes the files (headers, bounding box, index) and closes them.</summary>
        public void Close()
        {
            _writer.Dispose();
        }

        private Geometry BuildGeometry(ReadOnlyCollection<PointD[]> parts)
        {
            Coordinate[][] coords = parts.Select(p => p.Select(q => new Coordinate(q.X, q.Y)).ToArray()).ToArray();
            switch (_shapeType)
            {
                case ShapeType.Point:
                case ShapeType.PointM:
                case ShapeType.PointZ:
                    return _factory.CreatePoint(coords[0][0]);
                case ShapeType.PolyLine:
                case ShapeType.PolyLineM:
                case ShapeType.PolyLineZ:
                    if (coords.Length == 1) return _factory.CreateLineString(coords[0]);
                    return _factory.CreateMultiLineString(coords.Select(c => _factory.CreateLineString(c)).ToArray());
                default: // Polygon, PolygonM, PolygonZ
                    Polygon[] polygons = coords.Select(c => _factory.CreatePolygon(ClosedRing(c))).ToArray();
                    if (polygons.Length == 1) return polygons[0];
                    return _factory.CreateMultiPolygon(polygons);
            }
        }

        // A ring must end on its first point and have at least 4 points.
        private static Coordinate[] ClosedRing(Coordinate[] ring)
        {
            var list = ring.ToList();
            if (list.Count == 0) return new Coordinate[0];
            if (!list[0].Equals2D(list[list.Count - 1])) list.Add(list[0].Copy());
            while (list.Count < 4) list.Add(list[0].Copy());
            return list.ToArray();
        }

        // The number in the text (invariant culture first, then the current one), or null (a
        // blank field) when there is none or it is too wide for the field.
        private static object ToNumber(string text, DbfField field)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                && !double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return null;
            if (double.IsNaN(value) || double.IsInfinity(value)) return null;
            string formatted = value.ToString("F" + field.NumericScale.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            return formatted.Length <= field.Length ? (object)value : null;
        }
    }
}
