/*
 * Renders a struct as indented text for reading. Display writes one named line at the displayer's
 * level, and Line picks the form by the value's runtime type. It recurses into list items and map
 * entries and hands nested structs to their own Display one level deeper.
 */
using System.Collections;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Prints a struct's fields for reading, one "name: value" line each, indented by level;
    /// lists, maps and nested structs print their items one level deeper.
    /// </summary>
    public class JceDisplayer
    {
        private readonly StringBuilder sb;
        private readonly int level;

        public JceDisplayer(StringBuilder sb, int level)
        {
            this.sb = sb;
            this.level = level;
        }

        /// <summary>
        /// Returns the same displayer so a struct's Display can chain one call per field.
        /// </summary>
        public JceDisplayer Display<T>(T o, string fieldName)
        {
            Line(level, fieldName, o);
            return this;
        }

        private void Line(int indent, string fieldName, object o)
        {
            sb.Append('\t', indent);
            if (fieldName != null)
                sb.Append(fieldName).Append(": ");
            switch (o)
            {
                case null:
                    sb.Append("null\n");
                    break;
                case string s:
                    sb.Append(s).Append('\n');
                    break;
                case JceStruct s:
                    sb.Append("{\n");
                    s.Display(sb, indent + 1);
                    sb.Append('\t', indent).Append("}\n");
                    break;
                // A map prints its count, then each key one level deeper and its value two levels
                // deeper, all without names.
                case IDictionary d:
                    sb.Append(d.Count).Append(", {\n");
                    foreach (DictionaryEntry e in d)
                    {
                        Line(indent + 1, null, e.Key);
                        Line(indent + 2, null, e.Value);
                    }
                    sb.Append('\t', indent).Append("}\n");
                    break;
                // A list of two ints named "ids" at level 1 gives "\tids: 2, [", "\t\t1", "\t\t2"
                // and "\t]". A byte array also lands here and prints one byte per line.
                case IList l:
                    sb.Append(l.Count).Append(", [\n");
                    foreach (object item in l)
                        Line(indent + 1, null, item);
                    sb.Append('\t', indent).Append("]\n");
                    break;
                default:
                    sb.Append(o).Append('\n');
                    break;
            }
        }
    }
}
