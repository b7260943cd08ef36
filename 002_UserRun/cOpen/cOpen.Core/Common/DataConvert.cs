using System;
using System.Text;

namespace cOpen.Common
{
    /// <summary>
    /// Number and text conversions for device payloads. All multi-byte numbers are little-endian.
    /// </summary>
    public static class DataConvert
    {
        /// <summary>
        /// A payload field: the low 16 bits of value, little-endian (2 bytes). Device commands
        /// carry every field in this width, so 300 gives {0x2C, 0x01} and -600 gives {0xA8, 0xFD}.
        /// </summary>
        public static byte[] IntToBytes(int value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>
        /// The low 32 bits of value, little-endian (4 bytes). With IPAddress.Address this gives
        /// the address bytes in network order, e.g. 192.168.1.2 gives {192, 168, 1, 2}.
        /// </summary>
        public static byte[] LongToBytes(long value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
        }

        /// <summary>
        /// Reads len bytes (1 to 4) at offset as an unsigned little-endian number; a 2-byte -1
        /// reads as 65535, so callers cast to Int16 for signed fields.
        /// </summary>
        public static int BytesToInt(byte[] data, int offset, int len)
        {
            int value = 0;
            for (int i = len - 1; i >= 0; i--)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Upper-case hex, bytes separated by spaces, e.g. "0A FF 01".
        /// </summary>
        public static string BytesToHex(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(data.Length * 3);
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// UTF-8 text of a fixed-length, NUL-padded field, ending at the first NUL.
        /// </summary>
        public static string BytesToUTF8(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            int end = Array.IndexOf(data, (byte)0);
            return Encoding.UTF8.GetString(data, 0, end < 0 ? data.Length : end);
        }

        /// <summary>
        /// Pads str on the left with '0' to len characters, e.g. "101".PolishZero(8) is
        /// "00000101". Longer strings are returned unchanged.
        /// </summary>
        public static string PolishZero(this string str, int len)
        {
            return (str ?? string.Empty).PadLeft(len, '0');
        }
    }
}
