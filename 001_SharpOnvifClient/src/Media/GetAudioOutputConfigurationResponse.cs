using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The GetAudioOutputConfiguration response contains the requested configuration parameters.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Gets or sets the Configuration
        /// </summary>
        [XmlElement(Order = 0)]
        public AudioOutputConfiguration? Configuration{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputConfigurationResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configuration">Configuration</param>
        public GetAudioOutputConfigurationResponse(AudioOutputConfiguration? configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name lives in the media namespace and its type in the schema namespace.
            // Changing either breaks round-tripping with the reader below.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The match requires both name and namespace, mirroring what WriteXmlContent emits.
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Each Configuration element gets a new object. If several appear, only the last
                // one is kept.
                Configuration = reader.ReadElementObject(() => new AudioOutputConfiguration());
                return true;
            }
            return false;
        }
    }
}
