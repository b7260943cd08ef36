using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The GetAudioSourceConfiguration response contains the requested configuration parameters.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Gets or sets the Configuration
        /// </summary>
        [XmlElement(Order = 0)]
        public AudioSourceConfiguration? Configuration{ get; set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configuration">Configuration</param>
        public GetAudioSourceConfigurationResponse(AudioSourceConfiguration? configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is in the media namespace and its type is in the schema namespace.
            // Both are part of the wire contract.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and the namespace are matched together. Anything else is left to the
            // caller.
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Every Configuration element replaces the previous value, so if several appear,
                // the last one is kept.
                Configuration = reader.ReadElementObject(() => new AudioSourceConfiguration());
                return true;
            }
            return false;
        }
    }
}
