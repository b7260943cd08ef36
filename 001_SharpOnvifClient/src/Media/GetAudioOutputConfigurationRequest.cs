using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Get a specific audio output configuration from the device.
    /// </summary>
    [XmlRoot("GetAudioOutputConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputConfigurationRequest : XmlContract
    {
        /// <summary>
        /// A reference to the wanted audio output configuration (by its token).
        /// </summary>
        [XmlElement(Order = 0)]
        public string? ConfigurationToken{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputConfigurationRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurationToken">A reference to the wanted audio output configuration (by its token).</param>
        public GetAudioOutputConfigurationRequest(string? configurationToken)
        {
            ConfigurationToken = configurationToken;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written in the media namespace, the same one the reader checks below,
            // so a written request reads back into the same property.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", ConfigurationToken);
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and the namespace are checked together. A ConfigurationToken in another
            // namespace is left unconsumed.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The element text is taken as it stands. No check is made that it names an
                // existing configuration.
                ConfigurationToken = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
