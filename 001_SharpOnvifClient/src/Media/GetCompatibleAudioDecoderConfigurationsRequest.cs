using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Retrieves all audio decoder configurations from the device that are compatible with a specified media profile.
    /// </summary>
    [XmlRoot("GetCompatibleAudioDecoderConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetCompatibleAudioDecoderConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Gets or sets the ProfileToken
        /// </summary>
        [XmlElement(Order = 0)]
        public string? ProfileToken{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetCompatibleAudioDecoderConfigurationsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="profileToken">ProfileToken</param>
        public GetCompatibleAudioDecoderConfigurationsRequest(string? profileToken)
        {
            ProfileToken = profileToken;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The profile token is written in the media namespace, and a null token is passed on
            // as is to the writer.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", ProfileToken);
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The match needs both the local name and the media namespace, the same pair written
            // above.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The token text is kept verbatim, and no lookup of the profile happens here.
                ProfileToken = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
