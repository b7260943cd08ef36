using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Retrieves all audio encoder configurations from the device that are compatible with a specified media profile.
    /// </summary>
    [XmlRoot("GetCompatibleAudioEncoderConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetCompatibleAudioEncoderConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Gets or sets the ProfileToken
        /// </summary>
        [XmlElement(Order = 0)]
        public string? ProfileToken{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetCompatibleAudioEncoderConfigurationsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="profileToken">ProfileToken</param>
        public GetCompatibleAudioEncoderConfigurationsRequest(string? profileToken)
        {
            ProfileToken = profileToken;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is written in the media namespace, which the reader below requires.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", ProfileToken);
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and the namespace must both match. Otherwise false is returned and the
            // element is not consumed.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The text is stored without validation against any known profile.
                ProfileToken = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
