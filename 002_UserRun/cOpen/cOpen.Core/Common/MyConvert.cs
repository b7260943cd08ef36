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
        /// Packs the UTF-8 bytes of str into 4 ints, 2 bytes each little-endian, the 2 bytes
        /// DataConvert.IntToBytes sends of each (8 bytes in all, zero padded, longer text cut at
        /// 8 bytes).
        /// </summary>
        public static int[] StrTo4IntArray(string str)
        {
            byte[] bytes = new byte[8];
            byte[] text = Encoding.UTF8.GetBytes(str ?? string.Empty);
            Array.Copy(text, bytes, Math.Min(text.Length, bytes.Length));
            int[] result = new int[4];
            for (int i = 0; i < 4; i++)
            {
                result[i] = BitConverter.ToUInt16(bytes, i * 2);
            }
            return result;
        }
    }
}
