/*
 * Static lookup from a slope code to its display text. Each key is the slope in dB per octave
 * written in hex, so 0x0C is 12 and 0x30 is 48, and the keys cover the multiples of 6 from 6 to
 * 48.
 */
using System.Collections.Generic;

namespace UserRun.Models {
    public class EnumLevelTypeClass {
        static EnumLevelTypeClass() {
            StringDic = new Dictionary<short,string>{			
			{ 0x06, "6dB/Oct" },
            { 0x0C, "12dB/Oct" },
            { 0x12, "18dB/Oct" },
            { 0x18, "24dB/Oct" },
            { 0x1E, "30dB/Oct" },
            { 0x24, "36dB/Oct" },
            { 0x2A, "42dB/Oct" },
            { 0x30, "48dB/Oct" },
		};
        }

        public static Dictionary<short, string> StringDic { get; private set; }
    }
}
