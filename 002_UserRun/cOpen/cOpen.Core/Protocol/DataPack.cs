/*
 * ToBytes sizes a zeroed buffer with SizeOf and fills it with WriteStruct; ToStruct checks a
 * buffer's length against the same SizeOf and rebuilds the value with ReadStruct. Both walk fields
 * in the order Fields gives. Nested structs and array elements go through WriteValue and
 * ReadValue, which recurse into WriteStruct or ReadStruct. Each type's field list and size are
 * cached in thread-safe dictionaries shared by all calls, so reflection runs once per type.
 * Unsupported field types, and arrays or strings without a SizeConst, throw NotSupportedException.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace cOpen.Protocol
{
    /// <summary>
    /// Turns the device structs (cOpen.Protocol.DataStructs) into their wire bytes and back.
    /// Fields (byte, short, ushort, int, uint, nested structs) go in declaration order with no
    /// padding, numbers little-endian; arrays and strings
    /// take the SizeConst of their [MarshalAs] (arrays zero-filled past their data, strings as
    /// NUL-padded UTF-8). That is the layout Marshal.SizeOf reports for these Pack = 1 structs.
    /// </summary>
    public static class DataPack
    {
        /// <summary>
        /// Field lists per type, in wire order. Under a race GetOrAdd may build an entry twice, but
        /// both builds give the same array.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> fieldCache = new ConcurrentDictionary<Type, FieldInfo[]>();
        /// <summary>
        /// Wire size of each type in bytes, summed once from its fields.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, int> sizeCache = new ConcurrentDictionary<Type, int>();

        public static byte[] ToBytes(object structure)
        {
            Type type = structure.GetType();
            // The new buffer is all zeros, and the writers rely on that. They skip null strings,
            // missing array elements and string padding instead of writing zeros.
            byte[] buffer = new byte[SizeOf(type)];
            int position = 0;
            WriteStruct(structure, type, buffer, ref position);
            return buffer;
        }

        /// <summary>
        /// The struct of type that bytes hold, or null when bytes are null or their length is not
        /// the struct's size.
        /// </summary>
        public static object ToStruct(byte[] bytes, Type type)
        {
            // The length must match exactly: dante_route is 40 bytes, so a 39- or 41-byte buffer
            // gives null. This check also keeps every later read inside the buffer.
            if (bytes == null || bytes.Length != SizeOf(type))
            {
                return null;
            }
            int position = 0;
            return ReadStruct(type, bytes, ref position);
        }

        /// <summary>
        /// Like ToStruct(bytes, typeof(T)), with default(T) for bytes that do not fit.
        /// </summary>
        public static T ToStruct<T>(byte[] bytes)
        {
            object value = ToStruct(bytes, typeof(T));
            // For a struct T, a misfit gives all-zero numbers with null arrays and strings, unlike
            // a value read from bytes, whose arrays are always filled.
            return value == null ? default(T) : (T)value;
        }

        private static FieldInfo[] Fields(Type type)
        {
            // GetFields promises no order, so fields are sorted by metadata token, which follows
            // declaration order within a type. Non-public instance fields are included, so every
            // instance field is on the wire.
            return fieldCache.GetOrAdd(type, t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderBy(f => f.MetadataToken).ToArray());
        }

        private static int SizeOf(Type type)
        {
            // Sum of the field sizes; for example dante_flow is 4 + 4 + 8 × 4 = 40 bytes.
            return sizeCache.GetOrAdd(type, t =>
            {
                int size = 0;
                foreach (FieldInfo field in Fields(t))
                {
                    size += FieldSize(field);
                }
                return size;
            });
        }

        private static int SizeConst(FieldInfo field)
        {
            MarshalAsAttribute marshal = field.GetCustomAttribute<MarshalAsAttribute>();
            // A missing attribute and a SizeConst of 0 or less are both refused, since neither
            // gives a fixed width.
            if (marshal == null || marshal.SizeConst <= 0)
            {
                throw new NotSupportedException(field.DeclaringType.Name + "." + field.Name + " needs [MarshalAs] with a SizeConst.");
            }
            return marshal.SizeConst;
        }

        private static int FieldSize(FieldInfo field)
        {
            Type type = field.FieldType;
            if (type == typeof(string))
            {
                return SizeConst(field);
            }
            if (type.IsArray)
            {
                // SizeConst counts elements, not bytes: 8 ints take 32 bytes, and 32 dante_flow
                // entries take 32 × 40 = 1280.
                return SizeConst(field) * ElementSize(type.GetElementType());
            }
            return ElementSize(type);
        }

        private static int ElementSize(Type type)
        {
            // Only these four number widths are supported. Other primitives, such as sbyte, long,
            // float, bool or char, reach the throw below because IsPrimitive is true for them.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                    return 1;
                case TypeCode.Int16:
                case TypeCode.UInt16:
                    return 2;
                case TypeCode.Int32:
                case TypeCode.UInt32:
                    return 4;
            }
            // Any other value type is laid out as a nested struct by its own fields, recursively.
            // Reference types other than string and arrays throw.
            if (type.IsValueType && !type.IsPrimitive)
            {
                return SizeOf(type);
            }
            throw new NotSupportedException("DataPack cannot lay out " + type.Name + ".");
        }

        private static void WriteStruct(object value, Type type, byte[] buffer, ref int position)
        {
            foreach (FieldInfo field in Fields(type))
            {
                // A null value, such as a nested struct standing for a missing array element,
                // makes every field null, so the whole struct stays as zero bytes.
                object fieldValue = value == null ? null : field.GetValue(value);
                Type fieldType = field.FieldType;
                if (fieldType == typeof(string))
                {
                    int size = SizeConst(field);
                    if (fieldValue != null)
                    {
                        // One byte is kept for the terminating NUL.
                        byte[] text = Encoding.UTF8.GetBytes((string)fieldValue);
                        // With SizeConst 32, a 40-byte text writes 31 bytes and byte 31 stays 0; a
                        // null string leaves all 32 bytes zero. Either way position moves by the
                        // full 32, so later fields keep fixed offsets.
                        Array.Copy(text, 0, buffer, position, Math.Min(text.Length, size - 1));
                    }
                    position += size;
                }
                else if (fieldType.IsArray)
                {
                    int count = SizeConst(field);
                    Type elementType = fieldType.GetElementType();
                    Array array = (Array)fieldValue;
                    // Exactly SizeConst elements are written whatever the array's length: a
                    // shorter or null array leaves the rest zero, and elements past SizeConst are
                    // dropped.
                    for (int i = 0; i < count; i++)
                    {
                        WriteValue(array != null && i < array.Length ? array.GetValue(i) : null, elementType, buffer, ref position);
                    }
                }
                else
                {
                    WriteValue(fieldValue, fieldType, buffer, ref position);
                }
            }
        }

        /// <summary>
        /// Writes one number or nested struct; a null value (a missing array element) is left as
        /// zero bytes.
        /// </summary>
        private static void WriteValue(object value, Type type, byte[] buffer, ref int position)
        {
            int size = ElementSize(type);
            if (value != null)
            {
                // The span is exactly the element's width, so a number write cannot run into the
                // next field.
                Span<byte> span = buffer.AsSpan(position, size);
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.Byte: span[0] = (byte)value; break;
                    case TypeCode.Int16: BinaryPrimitives.WriteInt16LittleEndian(span, (short)value); break;
                    case TypeCode.UInt16: BinaryPrimitives.WriteUInt16LittleEndian(span, (ushort)value); break;
                    case TypeCode.Int32: BinaryPrimitives.WriteInt32LittleEndian(span, (int)value); break;
                    case TypeCode.UInt32: BinaryPrimitives.WriteUInt32LittleEndian(span, (uint)value); break;
                    default:
                        // The nested struct is written from a copy of position. The single advance
                        // by size below then moves past it, so the offset moves once whether the
                        // value was null or not.
                        int nested = position;
                        WriteStruct(value, type, buffer, ref nested);
                        break;
                }
            }
            position += size;
        }

        private static object ReadStruct(Type type, byte[] buffer, ref int position)
        {
            // Activator returns the struct boxed, and SetValue on the box changes that one
            // instance. That is why the value stays an object until it is returned: unboxing it
            // first would make each SetValue change a throwaway copy.
            object value = Activator.CreateInstance(type);
            foreach (FieldInfo field in Fields(type))
            {
                Type fieldType = field.FieldType;
                if (fieldType == typeof(string))
                {
                    int size = SizeConst(field);
                    byte[] text = new byte[size];
                    Array.Copy(buffer, position, text, 0, size);
                    field.SetValue(value, Common.DataConvert.BytesToUTF8(text));
                    position += size;
                }
                else if (fieldType.IsArray)
                {
                    int count = SizeConst(field);
                    Type elementType = fieldType.GetElementType();
                    // Arrays read back always have SizeConst elements, trailing zeros included.
                    Array array = Array.CreateInstance(elementType, count);
                    for (int i = 0; i < count; i++)
                    {
                        array.SetValue(ReadValue(elementType, buffer, ref position), i);
                    }
                    field.SetValue(value, array);
                }
                else
                {
                    field.SetValue(value, ReadValue(fieldType, buffer, ref position));
                }
            }
            return value;
        }

        private static object ReadValue(Type type, byte[] buffer, ref int position)
        {
            // The span runs to the end of the buffer. Reads stay in range because ToStruct has
            // already checked the total length.
            ReadOnlySpan<byte> span = buffer.AsSpan(position);
            object value;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte: value = span[0]; break;
                case TypeCode.Int16: value = BinaryPrimitives.ReadInt16LittleEndian(span); break;
                case TypeCode.UInt16: value = BinaryPrimitives.ReadUInt16LittleEndian(span); break;
                case TypeCode.Int32: value = BinaryPrimitives.ReadInt32LittleEndian(span); break;
                case TypeCode.UInt32: value = BinaryPrimitives.ReadUInt32LittleEndian(span); break;
                default:
                    // As in WriteValue, the nested read starts from a copy of position, and the
                    // offset then moves once by ElementSize.
                    int nested = position;
                    value = ReadStruct(type, buffer, ref nested);
                    break;
            }
            position += ElementSize(type);
            return value;
        }
    }
}
