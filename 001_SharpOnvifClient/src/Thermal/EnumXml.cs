/*
 * Converts the Polarity enum to and from its XML text. ToXml returns null for any value other than
 * the two named members.
 */
namespace SharpOnvifClient.Thermal
{
    internal static class EnumXml
    {
        public static string ToXml(Polarity value)
        {
            switch (value)
            {
                case Polarity.WhiteHot: return "WhiteHot";
                case Polarity.BlackHot: return "BlackHot";
                default: return null;
            }
        }

        public static Polarity ParsePolarity(string text)
        {
            switch (text)
            {
                case "WhiteHot": return Polarity.WhiteHot;
                case "BlackHot": return Polarity.BlackHot;
                // Unknown text, null, or text with different letter case falls back to WhiteHot.
                default: return Polarity.WhiteHot;
            }
        }
    }
}
