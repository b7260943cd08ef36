using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The device shall support the command and return audio source configurations in the response if requested.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// This field backs the property so Append and Trim can take it by ref. An auto-property
        /// would not compile with ref.
        /// </summary>
        private AudioSourceConfiguration[]? configurationsField;

        /// <summary>
        /// Gets or sets the Configurations
        /// </summary>
        [XmlElement("Configurations", Order = 0)]
        public AudioSourceConfiguration[]? Configurations{ get => configurationsField; set => configurationsField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurations">Configurations</param>
        public GetAudioSourceConfigurationsResponse(AudioSourceConfiguration[]? configurations)
        {
            Configurations = configurations;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null and empty arrays both write nothing, so the difference does not survive
            // writing.
            if (Configurations != null)
            {
                for (int i = 0; i < Configurations.Length; i++)
                {
                    // Items are written as repeated unwrapped siblings, in array order.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", Configurations[i], "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Repeated Configurations elements each hit this method once and accumulate across
            // calls.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The item is appended through the field reference, so the property sees the grown
                // array.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new AudioSourceConfiguration()));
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
            // This is called once, after all children are read, on the collected array.
            reader.Trim(ref configurationsField);
        }
    }
}
