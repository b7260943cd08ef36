using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The GetAudioSourceConfigurationOptions response contains the valid ranges for the audio source parameters that can be configured.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationOptionsResponse : XmlContract
    {
        /// <summary>
        /// Gets or sets the Options
        /// </summary>
        [XmlElement(Order = 0)]
        public AudioSourceConfigurationOptions? Options{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationOptionsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="options">Options</param>
        public GetAudioSourceConfigurationOptionsResponse(AudioSourceConfigurationOptions? options)
        {
            Options = options;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The Options element is in the media namespace, and its type is
            // AudioSourceConfigurationOptions in the schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Options", Options, "http://www.onvif.org/ver10/schema", "AudioSourceConfigurationOptions");
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only an Options element in the media namespace is read. Any other element returns
            // false.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A fresh options object is built for each element, so the last Options element
                // read wins.
                Options = reader.ReadElementObject(() => new AudioSourceConfigurationOptions());
                return true;
            }
            return false;
        }
    }
}
