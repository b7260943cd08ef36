namespace cOpen.Common
{
    public static class CRC
    {
        private static readonly uint[] table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                t[n] = c;
            }
            return t;
        }

        /// <summary>
        /// CRC-32 (reflected polynomial 0xEDB88320) over the first len bytes of buf, started at 0
        /// and not inverted at the end, as the SSH protocol's crc32 computes it.
        /// </summary>
        public static uint ssh_crc32(byte[] buf, int len)
        {
            uint crc = 0;
            for (int i = 0; i < len; i++)
            {
                crc = table[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
            }
            return crc;
        }
    }
}
