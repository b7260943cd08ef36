using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The GetAudioOutputConfigurationOptions response contains the valid ranges for the audio output parameters that can be configured.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputConfigurationOptionsResponse : XmlContract
    {
        /// <summary>
        /// Gets or sets the Options
        /// </summary>
        [XmlElement(Order = 0)]
        public AudioOutputConfigurationOptions? Options{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputConfigurationOptionsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="options">Options</param>
        public GetAudioOutputConfigurationOptionsResponse(AudioOutputConfigurationOptions? options)
        {
            Options = options;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named in the media namespace, while its content type is named in the
            // schema namespace. Both must match what the device sends.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Options", Options, "http://www.onvif.org/ver10/schema", "AudioOutputConfigurationOptions");
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. An Options element in any other
            // namespace is not taken here.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The factory builds a fresh options object for each element read, so a second
                // Options element replaces the first rather than merging with it.
                Options = reader.ReadElementObject(() => new AudioOutputConfigurationOptions());
                return true;
            }
            // Returning false reports that this element was not consumed by this contract.
            return false;
        }
    }
}
