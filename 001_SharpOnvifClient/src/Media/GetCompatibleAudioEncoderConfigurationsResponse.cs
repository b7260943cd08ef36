using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Returns all the audio encoder configurations from the device that are compatible with a specified media profile.
    /// </summary>
    [XmlRoot("GetCompatibleAudioEncoderConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetCompatibleAudioEncoderConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// Append and Trim need the array by ref, hence this explicit field behind the property.
        /// </summary>
        private AudioEncoderConfiguration[]? configurationsField;

        /// <summary>
        /// Gets or sets the Configurations
        /// </summary>
        [XmlElement("Configurations", Order = 0)]
        public AudioEncoderConfiguration[]? Configurations{ get => configurationsField; set => configurationsField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetCompatibleAudioEncoderConfigurationsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurations">Configurations</param>
        public GetCompatibleAudioEncoderConfigurationsResponse(AudioEncoderConfiguration[]? configurations)
        {
            Configurations = configurations;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty both emit nothing, so the distinction is lost after writing.
            if (Configurations != null)
            {
                for (int i = 0; i < Configurations.Length; i++)
                {
                    // Each encoder configuration is a separate sibling element, typed
                    // AudioEncoderConfiguration in the schema namespace.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", Configurations[i], "http://www.onvif.org/ver10/schema", "AudioEncoderConfiguration");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Repeated Configurations elements reach this method one at a time and build up the
            // array.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A fresh encoder configuration per element is appended via the field reference.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new AudioEncoderConfiguration()));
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
            // This is called after reading finishes, so it sees every encoder configuration
            // collected.
            reader.Trim(ref configurationsField);
        }
    }
}
