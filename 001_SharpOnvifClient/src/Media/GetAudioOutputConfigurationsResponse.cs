using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The device shall support the command and return audio output configurations in the response if requested.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputConfigurationsResponse : XmlContract
    {
        /// <summary>
        /// This is a plain backing field rather than an auto-property, because Append and Trim need
        /// it by ref, and C# cannot pass a property by ref.
        /// </summary>
        private AudioOutputConfiguration[]? configurationsField;

        /// <summary>
        /// Gets or sets the Configurations
        /// </summary>
        [XmlElement("Configurations", Order = 0)]
        public AudioOutputConfiguration[]? Configurations{ get => configurationsField; set => configurationsField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputConfigurationsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configurations">Configurations</param>
        public GetAudioOutputConfigurationsResponse(AudioOutputConfiguration[]? configurations)
        {
            Configurations = configurations;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Configurations elements at all. An empty array writes none
            // either, so on the wire the two look the same.
            if (Configurations != null)
            {
                for (int i = 0; i < Configurations.Length; i++)
                {
                    // One sibling element is written per item, with no wrapper, matching the
                    // repeated-element reading below.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", Configurations[i], "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each repeated Configurations element arrives as a separate call, so the items
            // accumulate across calls.
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Append works on the field by ref, so it can replace the array as items are
                // added.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new AudioOutputConfiguration()));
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
            // Trim runs once, after every child has been read, so it sees the fully accumulated
            // array.
            reader.Trim(ref configurationsField);
        }
    }
}
