using System;
using System.Text;

namespace cOpen.Common
{
    public static class MyConvert
    {
        /// <summary>
        /// True when bit index (0 = least significant) of value is set.
        /// </summary>
        public static bool UintGetBitValue(uint value, int index)
        {
            return ((value >> index) & 1u) == 1u;
        }

        /// <summary>
        /// Packs the UTF-8 bytes of str into ints of 2 bytes each, little-endian, the 2 bytes
        /// DataConvert.IntToBytes sends of each: a whole name field (Constant.NAME_LEN, 16 bytes,
        /// the 15 bytes a channel name may have and its NUL) in 8 ints, zero padded, longer text
        /// cut at 16 bytes.
        /// </summary>
        public static int[] StrTo4IntArray(string str)
        {
            byte[] bytes = new byte[Protocol.DataStructs.Constant.NAME_LEN];
            byte[] text = Encoding.UTF8.GetBytes(str ?? string.Empty);
            Array.Copy(text, bytes, Math.Min(text.Length, bytes.Length));
            int[] result = new int[bytes.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = BitConverter.ToUInt16(bytes, i * 2);
            }
            return result;
        }
    }
}
