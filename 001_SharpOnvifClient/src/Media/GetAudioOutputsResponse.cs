using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The device shall support the command and return audio outputs in the response if requested.
    /// </summary>
    [XmlRoot("GetAudioOutputsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputsResponse : XmlContract
    {
        /// <summary>
        /// This backing field exists because Append and Trim take it by ref, which a property
        /// cannot be passed as.
        /// </summary>
        private AudioOutput[]? audioOutputsField;

        /// <summary>
        /// Gets or sets the AudioOutputs
        /// </summary>
        [XmlElement("AudioOutputs", Order = 0)]
        public AudioOutput[]? AudioOutputs{ get => audioOutputsField; set => audioOutputsField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="audioOutputs">AudioOutputs</param>
        public GetAudioOutputsResponse(AudioOutput[]? audioOutputs)
        {
            AudioOutputs = audioOutputs;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an empty array both produce no AudioOutputs elements, so they
            // cannot be told apart once written.
            if (AudioOutputs != null)
            {
                for (int i = 0; i < AudioOutputs.Length; i++)
                {
                    // Each output is a separate sibling element. Element order follows the array
                    // order.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "AudioOutputs", AudioOutputs[i], "http://www.onvif.org/ver10/schema", "AudioOutput");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every AudioOutputs element in the media namespace triggers one call here, so outputs
            // build up across calls.
            if (reader.LocalName == "AudioOutputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The new output is added to the field through its reference, not through the
                // property.
                reader.Append(ref audioOutputsField, reader.ReadElementObject(() => new AudioOutput()));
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
            // This runs after the last child is read, so it acts on the complete list.
            reader.Trim(ref audioOutputsField);
        }
    }
}
