/*
 * Static lookup from a filter type code to its short display name, where 0 maps to LPF, 1 to HPF
 * and 2 to BPF.
 */
using System.Collections.Generic;

namespace UserRun.Models
{
    public class EnumFilterTypeClass
    {
        static EnumFilterTypeClass()
        {
            StringDic = new Dictionary<short,string>{			
			{ 0x00, "LPF" },
            { 0x01, "HPF" },
            { 0x02, "BPF" },};
        }

        /// <summary>
        /// Filled once by the static constructor before first use, and the private setter stops
        /// other classes from replacing it.
        /// </summary>
        public static Dictionary<short, string> StringDic { get; private set; }
    }
}
