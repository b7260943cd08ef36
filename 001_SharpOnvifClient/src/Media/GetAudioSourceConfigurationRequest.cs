using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Get a specific audio source configuration from the device.
    /// </summary>
    [XmlRoot("GetAudioSourceConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationRequest : XmlContract
    {
        /// <summary>
        /// A reference to the wanted audio source configuration (by its token).
        /// </summary>
        [XmlElement(Order = 0)]
        public string? ConfigurationToken{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurationToken">A reference to the wanted audio source configuration (by its token).</param>
        public GetAudioSourceConfigurationRequest(string? configurationToken)
        {
            ConfigurationToken = configurationToken;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element namespace must equal the one checked when reading, or a round trip loses
            // the token.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", ConfigurationToken);
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace have to match before the text is read.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The text is stored as read, with no validation of the token.
                ConfigurationToken = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
