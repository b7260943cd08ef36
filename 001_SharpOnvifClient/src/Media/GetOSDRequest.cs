/*
 * Builds the request for one OSD by token, optionally followed by extension elements, and reads it
 * back the same way. OSDToken is matched by local name and media namespace; any other child goes
 * to Any.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for one OSD by its token.
    /// </summary>
    [XmlRoot("GetOSD", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDRequest : XmlContract
    {
        private string oSDTokenField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string OSDToken { get => oSDTokenField; set => oSDTokenField = value; }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }

        public GetOSDRequest()
        {
        }

        /// <summary>
        /// Stores both arguments as given, the array reference included, without checking either.
        /// </summary>
        public GetOSDRequest(string oSDToken, XmlElement[] any)
        {
            oSDTokenField = oSDToken;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "OSDToken", oSDTokenField);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "OSDToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                oSDTokenField = reader.ReadElementText();
                return true;
            }

            // This fallback returns true for every element, so unknown children are kept in Any
            // rather than left for the caller.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
