/*
 * Builds the request for the OSD options of one video source configuration: a ConfigurationToken
 * followed by any extra XML elements. Reading claims every child element. The token is matched by
 * name and namespace, and everything else is collected into Any through reader.Append, with
 * reader.Trim applied in EndXmlRead.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for the OSD options of a video source configuration.
    /// </summary>
    [XmlRoot("GetOSDOptions", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDOptionsRequest : XmlContract
    {
        private string configurationTokenField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }

        public GetOSDOptionsRequest()
        {
        }

        public GetOSDOptionsRequest(string configurationToken, XmlElement[] any)
        {
            configurationTokenField = configurationToken;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
            // Extension elements are written after the token, matching Order 1 on Any.
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            // Unlike the requests that carry only a token, this path always returns true, so a
            // ConfigurationToken in a foreign namespace lands in Any instead of being rejected.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
