/*
 * Decodes a byte buffer field by field. Each typed Read asks Find for its tag; Find walks forward
 * over heads, skipping the fields it passes, and returns either the field's type code or -1 for
 * absent. The matching decoder (Integer, Real, String, Bytes or Value) then consumes the value.
 * All calls share one read position, so a struct's fields must be read in ascending tag order. A
 * nested struct or collection leaves the position just past its own end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Reads what JceOutputStream writes. Fields are looked up by tag in ascending order: fields
    /// with lower tags that nobody asks for are skipped; a field that is absent gives back the
    /// value passed in, or throws JceDecodeException when it is required. Lists, maps and structs
    /// are built from the type of the value passed in (its static type when it is null).
    /// </summary>
    public class JceInputStream
    {
        private readonly byte[] buf;
        private int pos;
        private Encoding encoding = Encoding.UTF8;

        public JceInputStream(byte[] bs)
        {
            // A null buffer reads as empty, so optional fields give back their defaults and
            // required ones throw.
            buf = bs ?? new byte[0];
        }

        public void setServerEncoding(string encodingName)
        {
            // Applies to every string read afterwards. It must name the encoding the writer used,
            // and Encoding.GetEncoding throws on an unknown name.
            encoding = Encoding.GetEncoding(encodingName);
        }

        public bool Read(bool b, int tag, bool isRequire)
        {
            return Read((byte)(b ? 1 : 0), tag, isRequire) != 0;
        }

        public byte Read(byte c, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            // With INT1 as the widest, only ZERO_TAG or a one-byte value is accepted; an INT2 or
            // wider field throws a type mismatch.
            return type < 0 ? c : (byte)Integer(type, JceStruct.INT1);
        }

        public short Read(short n, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? n : (short)Integer(type, JceStruct.INT2);
        }

        public int Read(int n, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? n : (int)Integer(type, JceStruct.INT4);
        }

        public long Read(long n, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? n : Integer(type, JceStruct.INT8);
        }

        public float Read(float n, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? n : (float)Real(type, JceStruct.FLOAT);
        }

        public double Read(double n, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? n : Real(type, JceStruct.DOUBLE);
        }

        public string Read(string s, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            return type < 0 ? s : String(type);
        }

        /// <summary>
        /// Lists, maps and structs (and anything else): the value is built from o's type.
        /// </summary>
        public T Read<T>(T o, int tag, bool isRequire)
        {
            int type = Find(tag, isRequire);
            if (type < 0)
                return o;
            // When o is null its runtime type is unknown, so the declared T chooses the decoder;
            // for example, a null List<string> still reads as List<string>.
            return (T)Value(o != null ? o.GetType() : typeof(T), type);
        }

        private byte[] Take(int n)
        {
            // A negative length, or one larger than the bytes left, throws before anything is
            // copied or pos moves.
            if (n < 0 || n > buf.Length - pos)
                throw new JceDecodeException("buffer underflow: " + n + " bytes wanted at " + pos);
            byte[] b = new byte[n];
            Array.Copy(buf, pos, b, 0, n);
            pos += n;
            return b;
        }

        private long BigEndian(int size)
        {
            long v = 0;
            // Most significant byte first: 0x01 0x2C gives 300. The two bytes 0xFF 0xFE give
            // 65534, which the caller's cast to short turns into -2.
            foreach (byte b in Take(size))
                v = (v << 8) | b;
            return v;
        }

        private void ReadHead(out int type, out int tag)
        {
            byte b = Take(1)[0];
            // The low four bits are the type and the high four the tag. Tag 15 marks a tag stored
            // in the next byte, so 0x32 is tag 3 of type INT4 and 0xF6 0x14 is tag 20 of type
            // STRING1.
            type = b & 0x0F;
            tag = b >> 4;
            if (tag == 15)
                tag = Take(1)[0];
        }

        /// <summary>
        /// Moves to the field with the tag and returns its type with its head read, or -1 (the
        /// position left at the next field) when the struct or the buffer ends first.
        /// </summary>
        private int Find(int tag, bool isRequire)
        {
            while (pos < buf.Length)
            {
                int start = pos;
                int type, t;
                ReadHead(out type, out t);
                // The end of the enclosing struct, or a field past the wanted tag, means the
                // wanted field is absent. pos is put back to that head so the next Read or
                // SkipToStructEnd sees it.
                if (type == JceStruct.STRUCT_END || t > tag)
                {
                    pos = start;
                    break;
                }
                if (t == tag)
                    return type;
                // A lower tag is a field nobody asked for; its whole value is consumed so that the
                // next head lines up.
                Skip(type);
            }
            if (isRequire)
                throw new JceDecodeException("require field not exist, tag: " + tag);
            return -1;
        }

        private void Skip(int type)
        {
            switch (type)
            {
                case JceStruct.INT1: Take(1); break;
                case JceStruct.INT2: Take(2); break;
                case JceStruct.INT4: Take(4); break;
                case JceStruct.INT8: Take(8); break;
                case JceStruct.FLOAT: Take(4); break;
                case JceStruct.DOUBLE: Take(8); break;
                case JceStruct.STRING1: Take(Take(1)[0]); break;
                case JceStruct.STRING4: Take((int)BigEndian(4)); break;
                // A map's count is in pairs, each a key field and a value field, so twice as many
                // fields are skipped.
                case JceStruct.MAP: SkipFields(Size() * 2); break;
                case JceStruct.LIST: SkipFields(Size()); break;
                case JceStruct.SIMPLE_LIST: SkipBlock(); break;
                case JceStruct.STRUCT_BEGIN: SkipToStructEnd(); break;
                case JceStruct.STRUCT_END: break;
                case JceStruct.ZERO_TAG: break;
                default: throw new JceDecodeException("invalid type " + type + " at " + pos);
            }
        }

        private void SkipFields(int count)
        {
            for (int i = 0; i < count; i++)
            {
                int type, tag;
                ReadHead(out type, out tag);
                Skip(type);
            }
        }

        private void SkipBlock()
        {
            // The element head is read only to move past it; the count follows, then that many raw
            // bytes.
            int elementType, tag;
            ReadHead(out elementType, out tag);
            Take(Size());
        }

        private void SkipToStructEnd()
        {
            int type, tag;
            do
            {
                // Nested structs are skipped whole by Skip's STRUCT_BEGIN case, so the loop stops
                // only at this struct's own end mark, which it consumes.
                ReadHead(out type, out tag);
                Skip(type);
            } while (type != JceStruct.STRUCT_END);
        }

        private long Integer(int type, int widest)
        {
            switch (type)
            {
                // ZERO_TAG carries no bytes and stands for 0. INT1 is sign-extended, so a written
                // -5 (0xFB) comes back as -5. Encodings narrower than the field are accepted; a
                // wider one throws.
                case JceStruct.ZERO_TAG: return 0;
                case JceStruct.INT1: return (sbyte)Take(1)[0];
                case JceStruct.INT2 when widest >= JceStruct.INT2: return (short)BigEndian(2);
                case JceStruct.INT4 when widest >= JceStruct.INT4: return (int)BigEndian(4);
                case JceStruct.INT8 when widest >= JceStruct.INT8: return BigEndian(8);
            }
            throw new JceDecodeException("type mismatch: integer type " + widest + " read from type " + type);
        }

        private double Real(int type, int widest)
        {
            switch (type)
            {
                case JceStruct.ZERO_TAG: return 0;
                // A double field accepts a FLOAT value and widens it; a float field given a DOUBLE
                // throws.
                case JceStruct.FLOAT: return BitConverter.Int32BitsToSingle((int)BigEndian(4));
                case JceStruct.DOUBLE when widest == JceStruct.DOUBLE: return BitConverter.Int64BitsToDouble(BigEndian(8));
            }
            throw new JceDecodeException("type mismatch: real type " + widest + " read from type " + type);
        }

        private string String(int type)
        {
            // STRING1 has a one-byte length (up to 255) and STRING4 a four-byte big-endian length.
            // Both count encoded bytes, not characters.
            if (type == JceStruct.STRING1)
                return encoding.GetString(Take(Take(1)[0]));
            if (type == JceStruct.STRING4)
                return encoding.GetString(Take((int)BigEndian(4)));
            throw new JceDecodeException("type mismatch: string read from type " + type);
        }

        /// <summary>
        /// A count of elements: an integer at tag 0, which the rest of the buffer must be able to hold.
        /// </summary>
        private int Size()
        {
            // Collection counts are written as an integer field at tag 0. Every element takes at
            // least one byte, so a count above the bytes left is rejected before anything is
            // allocated.
            long n = Integer(Find(0, true), JceStruct.INT4);
            if (n < 0 || n > buf.Length - pos)
                throw new JceDecodeException("invalid size: " + n);
            return (int)n;
        }

        private byte[] Bytes(int type)
        {
            // Byte data comes in two forms: the block the writer produces (SIMPLE_LIST with an
            // INT1 element head), or an ordinary list of one-byte integers, each at tag 0.
            if (type == JceStruct.SIMPLE_LIST)
            {
                int elementType, tag;
                ReadHead(out elementType, out tag);
                if (elementType != JceStruct.INT1)
                    throw new JceDecodeException("type mismatch: byte block of type " + elementType);
                return Take(Size());
            }
            if (type != JceStruct.LIST)
                throw new JceDecodeException("type mismatch: bytes read from type " + type);
            byte[] b = new byte[Size()];
            for (int i = 0; i < b.Length; i++)
                b[i] = (byte)Integer(Find(0, true), JceStruct.INT1);
            return b;
        }

        /// <summary>
        /// The value of a field whose head (of this type) was just read, as an instance of t.
        /// </summary>
        private object Value(Type t, int type)
        {
            // The checks run from most to least specific, so byte[] and List<byte> go to Bytes
            // before the generic List<> case could read them element by element.
            if (t == typeof(bool)) return Integer(type, JceStruct.INT1) != 0;
            if (t == typeof(byte)) return (byte)Integer(type, JceStruct.INT1);
            if (t == typeof(short)) return (short)Integer(type, JceStruct.INT2);
            if (t == typeof(int)) return (int)Integer(type, JceStruct.INT4);
            if (t == typeof(long)) return Integer(type, JceStruct.INT8);
            if (t == typeof(float)) return (float)Real(type, JceStruct.FLOAT);
            if (t == typeof(double)) return Real(type, JceStruct.DOUBLE);
            if (t == typeof(string)) return String(type);
            if (t == typeof(byte[])) return Bytes(type);
            if (t == typeof(List<byte>)) return new List<byte>(Bytes(type));
            if (typeof(JceStruct).IsAssignableFrom(t) && !t.IsAbstract)
            {
                if (type != JceStruct.STRUCT_BEGIN)
                    throw new JceDecodeException("type mismatch: struct read from type " + type);
                // The struct type needs a public parameterless constructor. After ReadFrom,
                // SkipToStructEnd drops any fields ReadFrom did not ask for, plus the end mark,
                // leaving the position at the next field of the outer struct.
                JceStruct s = (JceStruct)Activator.CreateInstance(t);
                s.ReadFrom(this);
                SkipToStructEnd();
                return s;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (type != JceStruct.LIST)
                    throw new JceDecodeException("type mismatch: list read from type " + type);
                Type itemType = t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(t);
                // Each element is a field at tag 0 and may itself be a list, map or struct, read
                // by recursion.
                for (int i = Size(); i > 0; i--)
                    list.Add(Value(itemType, Find(0, true)));
                return list;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                if (type != JceStruct.MAP)
                    throw new JceDecodeException("type mismatch: map read from type " + type);
                Type[] kv = t.GetGenericArguments();
                IDictionary map = (IDictionary)Activator.CreateInstance(t);
                for (int i = Size(); i > 0; i--)
                {
                    object key = Value(kv[0], Find(0, true));
                    // The key is at tag 0 and the value at tag 1, as JceOutputStream writes them;
                    // a repeated key keeps the last value.
                    map[key] = Value(kv[1], Find(1, true));
                }
                return map;
            }
            // Any other type, such as an enum or an array other than byte[], ends here.
            throw new JceDecodeException("can not read type " + t);
        }
    }
}
