/*
 * Same code-to-text lookup as EnumLevelTypeClass, but limited to the multiples of 12, running from
 * 0x0C (12 dB/Oct) to 0x30 (48 dB/Oct).
 */
using System.Collections.Generic;

namespace UserRun.Models {
    public class EnumLevelTypeLinkWitzClass {
        static EnumLevelTypeLinkWitzClass() {
            StringDic = new Dictionary<short,string>{			
			{ 0x0C, "12dB/Oct" },
            { 0x18, "24dB/Oct" },
            { 0x24, "36dB/Oct" },
            { 0x30, "48dB/Oct" },
		};
        }

        public static Dictionary<short, string> StringDic { get; private set; }
    }
}
