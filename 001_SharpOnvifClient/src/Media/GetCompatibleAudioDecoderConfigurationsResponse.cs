using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Returns all the audio decoder configurations from the device that are compatible with a specified media profile.
    /// </summary>
    [XmlRoot("GetCompatibleAudioDecoderConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetCompatibleAudioDecoderConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// The field is passed by ref to Append and Trim, which a property cannot be.
        /// </summary>
        private AudioDecoderConfiguration[]? configurationsField;

        /// <summary>
        /// Gets or sets the Configurations
        /// </summary>
        [XmlElement("Configurations", Order = 0)]
        public AudioDecoderConfiguration[]? Configurations{ get => configurationsField; set => configurationsField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetCompatibleAudioDecoderConfigurationsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurations">Configurations</param>
        public GetCompatibleAudioDecoderConfigurationsResponse(AudioDecoderConfiguration[]? configurations)
        {
            Configurations = configurations;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null or empty arrays emit no Configurations elements, so the two cases look
            // identical on the wire.
            if (Configurations != null)
            {
                for (int i = 0; i < Configurations.Length; i++)
                {
                    // Every configuration is a separate unwrapped element, typed
                    // AudioDecoderConfiguration in the schema namespace.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", Configurations[i], "http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // One call is made per Configurations element, and decoder configurations accumulate
            // across calls.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A new decoder configuration is built per element and appended through the field
                // reference.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new AudioDecoderConfiguration()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when reading XML is complete.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs once after all children are read, on the complete array.
            reader.Trim(ref configurationsField);
        }
    }
}
