/*
 * Builds the request for OSD configurations, carrying a single ConfigurationToken in the media
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for the OSDs, of one video source configuration when its token is given.
    /// </summary>
    [XmlRoot("GetOSDs", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDsRequest : XmlContract
    {
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        public GetOSDsRequest()
        {
        }

        /// <summary>
        /// Stores the token as given, with no check for null or empty.
        /// </summary>
        public GetOSDsRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // WriteElementString is called even for a null token, so IXmlWriter decides how a
            // missing token is handled.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any element other than ConfigurationToken in the media namespace returns false,
            // which leaves it to the caller.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
