// A small replacement for the unavailable EGIS.ShapeFileLib, with only the members this program calls.
// DbfFieldType and DbfFieldDesc: the attribute (.dbf) column description passed to
// ShapeFileWriter.CreateWriter. The callers fill an array of these element by element, so
// DbfFieldDesc is a struct.
namespace EGIS.ShapeFileLib
{
    /// <summary>dBase field types used by the program: 'C' text and 'N' number.</summary>
    public enum DbfFieldType
    {
        Character = 'C',
        Number = 'N',
    }

    public struct DbfFieldDesc
    {
        /// <summary>Column name, at most 10 characters in a .dbf file.</summary>
        public string FieldName;
        public DbfFieldType FieldType;
        /// <summary>Width in characters (1 to 254).</summary>
        public int FieldLength;
        /// <summary>Digits after the decimal point, for numeric fields.</summary>
        public int DecimalCount;
    }
}
