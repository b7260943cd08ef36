/*
 * Builds and parses the request body for listing multicast audio decoder configurations, which
 * carries one configuration token in the media wsdl namespace. It is written as a single text
 * element and read back only when both the element name and the namespace match.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMulticastAudioDecoderConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMulticastAudioDecoderConfigurationsRequest : XmlContract
    {
        private string configurationTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationsRequest()
        {
        }

        /// <remarks />
        public GetMulticastAudioDecoderConfigurationsRequest(string configurationToken)
        {
            // The token is stored unchanged; null is accepted.
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A ConfigurationToken from any other namespace returns false, and a repeated one
            // replaces the earlier value.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { configurationTokenField = reader.ReadElementText(); return true; }
            return false;
        }
    }
}
