using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The GetAudioSourceConfigurationOptions command returns the available options for an Audio Source Configuration.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationOptionsRequest : XmlContract
    {
        /// <summary>
        /// A reference to the Audio Source Configuration. If a ProfileToken is specified the ConfigurationToken shall be set to null.
        /// </summary>
        [XmlElement(Order = 0)]
        public string? ConfigurationToken{ get; set; }

        /// <summary>
        /// A reference to the media profile.
        /// </summary>
        [XmlElement(Order = 1)]
        public string? ProfileToken{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationOptionsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurationToken">A reference to the Audio Source Configuration. If a ProfileToken is specified the ConfigurationToken shall be set to null.</param>
        /// <param name="profileToken">A reference to the media profile.</param>
        public GetAudioSourceConfigurationOptionsRequest(string? configurationToken, string? profileToken)
        {
            // Both tokens are stored as given. Nothing here enforces that ConfigurationToken is
            // null when ProfileToken is set; the caller must respect that rule.
            ConfigurationToken = configurationToken;
            ProfileToken = profileToken;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // ConfigurationToken is written before ProfileToken, matching their Order values of 0
            // and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", ConfigurationToken);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", ProfileToken);
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The switch is on the local name first. The namespace is checked inside each case, so
            // a known name in a foreign namespace falls through to false.
            switch (reader.LocalName)
            {
                case "ConfigurationToken":
                    // A ConfigurationToken in any namespace other than the media namespace breaks
                    // out and stays unconsumed.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        ConfigurationToken = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ProfileToken":
                    // The same namespace rule applies to ProfileToken as to ConfigurationToken.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        ProfileToken = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
}
