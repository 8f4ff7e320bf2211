using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// A message of the protocol: fields written and read by tag. Subclasses keep a public
    /// parameterless constructor, since nested structs are created by type when read.
    /// </summary>
    public abstract class JceStruct
    {
        // The type codes in the low four bits of a field head.
        internal const int INT1 = 0;
        internal const int INT2 = 1;
        internal const int INT4 = 2;
        internal const int INT8 = 3;
        internal const int FLOAT = 4;
        internal const int DOUBLE = 5;
        internal const int STRING1 = 6;
        internal const int STRING4 = 7;
        internal const int MAP = 8;
        internal const int LIST = 9;
        internal const int STRUCT_BEGIN = 10;
        internal const int STRUCT_END = 11;
        internal const int ZERO_TAG = 12;
        internal const int SIMPLE_LIST = 13;

        public abstract void WriteTo(JceOutputStream _os);

        public abstract void ReadFrom(JceInputStream _is);

        public abstract void Display(StringBuilder _os, int _level);
    }
}
