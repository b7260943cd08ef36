using SharpOnvifCommon.Xml;
using System.Linq;
using System.Xml.Serialization;

namespace SharpOnvifClient.AccessControl
{
    /// <summary>
    /// Converts XML Schema enumeration values for schema http://www.onvif.org/ver10/accesscontrol/wsdl to and from their generated property values.
    /// </summary>
    internal static class EnumXml
    {
        /// <summary>
        /// Returns the XML value for a Decision.
        /// </summary>
        public static string ToXml(Decision value)
        {
            // Maps each enum member to its schema spelling; the strings are case-sensitive and
            // must match the schema exactly.
            switch (value)
            {
                case Decision.Granted: return "Granted";
                case Decision.Denied: return "Denied";
                // Values outside the two members yield null.
                default: return null;
            }
        }

        /// <summary>
        /// Parses an XML value into a Decision.
        /// </summary>
        public static Decision ParseDecision(string text)
        {
            switch (text)
            {
                case "Granted": return Decision.Granted;
                case "Denied": return Decision.Denied;
                // Any unknown, misspelled or null text is read as Denied, so bad input never turns
                // into a grant.
                default: return Decision.Denied;
            }
        }
    }
}
