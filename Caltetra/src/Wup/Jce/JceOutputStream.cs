/*
 * Encodes fields into a growing memory buffer, which toByteArray copies out. Each Write emits a
 * head through WriteHead and then the value. The integer overloads chain downward (long to int to
 * short to byte), so each value takes the fewest bytes. Collections and structs recurse through
 * Write(object), which dispatches on the runtime type. Fields must be written in ascending tag
 * order, because JceInputStream's search only moves forward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Writes fields as a head (tag and type) then the value: integers in the fewest big-endian
    /// bytes that hold them, strings with their length, lists and maps with their count, structs
    /// between begin and end marks. A null value writes nothing, so the field reads as absent.
    /// </summary>
    public class JceOutputStream
    {
        private readonly MemoryStream buffer = new MemoryStream();
        private Encoding encoding = Encoding.UTF8;

        public JceOutputStream()
        {
        }

        public void setServerEncoding(string encodingName)
        {
            encoding = Encoding.GetEncoding(encodingName);
        }

        public byte[] toByteArray()
        {
            return buffer.ToArray();
        }

        private void WriteHead(int type, int tag)
        {
            // Tags 0 to 14 fit in the head byte's high nibble; tags 15 to 255 take a 0xF marker
            // and an extra byte. So tag 3 of type INT4 is 0x32, and tag 20 of type STRING1 is 0xF6
            // 0x14.
            if (tag < 0 || tag > 255)
                throw new JceEncodeException("tag is out of range: " + tag);
            if (tag < 15)
            {
                buffer.WriteByte((byte)((tag << 4) | type));
            }
            else
            {
                buffer.WriteByte((byte)(0xF0 | type));
                buffer.WriteByte((byte)tag);
            }
        }

        private void WriteBigEndian(long v, int size)
        {
            // Highest byte first: 300 in two bytes is 0x01 0x2C.
            for (int shift = (size - 1) * 8; shift >= 0; shift -= 8)
                buffer.WriteByte((byte)(v >> shift));
        }

        public void Write(bool b, int tag)
        {
            Write((byte)(b ? 1 : 0), tag);
        }

        public void Write(byte b, int tag)
        {
            // Zero costs only the head, since ZERO_TAG has no value bytes.
            if (b == 0)
            {
                WriteHead(JceStruct.ZERO_TAG, tag);
            }
            else
            {
                WriteHead(JceStruct.INT1, tag);
                buffer.WriteByte(b);
            }
        }

        public void Write(short n, int tag)
        {
            if (n >= sbyte.MinValue && n <= sbyte.MaxValue)
            {
                // Goes through sbyte so negatives keep their bits: -5 becomes byte 0xFB, which the
                // reader sign-extends back to -5.
                Write((byte)(sbyte)n, tag);
            }
            else
            {
                WriteHead(JceStruct.INT2, tag);
                WriteBigEndian(n, 2);
            }
        }

        public void Write(int n, int tag)
        {
            // 300 is in short range, so it goes to Write(short), which finds it outside sbyte and
            // writes INT2 0x01 0x2C. 100 goes as INT1 0x64, and 0 as a bare ZERO_TAG head.
            if (n >= short.MinValue && n <= short.MaxValue)
            {
                Write((short)n, tag);
            }
            else
            {
                WriteHead(JceStruct.INT4, tag);
                WriteBigEndian(n, 4);
            }
        }

        public void Write(long n, int tag)
        {
            if (n >= int.MinValue && n <= int.MaxValue)
            {
                Write((int)n, tag);
            }
            else
            {
                WriteHead(JceStruct.INT8, tag);
                WriteBigEndian(n, 8);
            }
        }

        public void Write(float n, int tag)
        {
            // Floats and doubles are never shrunk; they always take 4 and 8 bytes.
            WriteHead(JceStruct.FLOAT, tag);
            WriteBigEndian(BitConverter.SingleToInt32Bits(n), 4);
        }

        public void Write(double n, int tag)
        {
            WriteHead(JceStruct.DOUBLE, tag);
            WriteBigEndian(BitConverter.DoubleToInt64Bits(n), 8);
        }

        public void Write(string s, int tag)
        {
            if (s == null)
                return;
            byte[] bytes = encoding.GetBytes(s);
            // The length counts encoded bytes: a string of 255 bytes still uses the one-byte
            // length, while 256 bytes needs STRING4.
            if (bytes.Length > 255)
            {
                WriteHead(JceStruct.STRING4, tag);
                WriteBigEndian(bytes.Length, 4);
            }
            else
            {
                WriteHead(JceStruct.STRING1, tag);
                buffer.WriteByte((byte)bytes.Length);
            }
            buffer.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Bytes go as one block: the head, an element head, the count, then the bytes.
        /// </summary>
        public void Write(List<byte> bytes, int tag)
        {
            if (bytes == null)
                return;
            WriteHead(JceStruct.SIMPLE_LIST, tag);
            // The element head is INT1 at tag 0, and the count is an int field at tag 0, which
            // JceInputStream's Size reads back. An empty list writes its count as a bare ZERO_TAG.
            WriteHead(JceStruct.INT1, 0);
            Write(bytes.Count, 0);
            buffer.Write(bytes.ToArray(), 0, bytes.Count);
        }

        public void Write(IList list, int tag)
        {
            if (list == null)
                return;
            // A byte list takes the block form whichever overload the caller reached.
            if (list is List<byte> bytes)
            {
                Write(bytes, tag);
                return;
            }
            WriteHead(JceStruct.LIST, tag);
            Write(list.Count, 0);
            // Each item goes at tag 0 through Write(object), so items may be any writable type,
            // nested lists included.
            foreach (object item in list)
                Write(item, 0);
        }

        public void Write(IDictionary map, int tag)
        {
            if (map == null)
                return;
            WriteHead(JceStruct.MAP, tag);
            Write(map.Count, 0);
            foreach (DictionaryEntry entry in map)
            {
                Write(entry.Key, 0);
                // Keys go at tag 0 and values at tag 1, the pair layout JceInputStream reads back.
                Write(entry.Value, 1);
            }
        }

        public void Write(JceStruct o, int tag)
        {
            if (o == null)
                return;
            WriteHead(JceStruct.STRUCT_BEGIN, tag);
            o.WriteTo(this);
            // The end mark's tag is 0; the reader stops on its type whatever the tag.
            WriteHead(JceStruct.STRUCT_END, 0);
        }

        /// <summary>
        /// Writes by the value's runtime type.
        /// </summary>
        public void Write(object o, int tag)
        {
            switch (o)
            {
                case null: return;
                case bool b: Write(b, tag); return;
                case byte b: Write(b, tag); return;
                case short n: Write(n, tag); return;
                case int n: Write(n, tag); return;
                case long n: Write(n, tag); return;
                case float n: Write(n, tag); return;
                case double n: Write(n, tag); return;
                case string s: Write(s, tag); return;
                // An enum goes as its integer value through Write(long), and a byte[] is wrapped
                // so it takes the block form.
                case Enum e: Write(Convert.ToInt64(e), tag); return;
                case byte[] a: Write(new List<byte>(a), tag); return;
                case JceStruct s: Write(s, tag); return;
                case IList l: Write(l, tag); return;
                case IDictionary d: Write(d, tag); return;
            }
            throw new JceEncodeException("can not write type " + o.GetType() + " at tag " + tag);
        }
    }
}
