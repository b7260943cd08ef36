using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The device shall support the command and return audio sources in the response if requested.
    /// </summary>
    [XmlRoot("GetAudioSourcesResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourcesResponse : XmlContract
    {
        /// <summary>
        /// The by-ref use in Append and Trim is why this field exists beside the property.
        /// </summary>
        private AudioSource[]? audioSourcesField;

        /// <summary>
        /// Gets or sets the AudioSources
        /// </summary>
        [XmlElement("AudioSources", Order = 0)]
        public AudioSource[]? AudioSources{ get => audioSourcesField; set => audioSourcesField = value; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourcesResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="audioSources">AudioSources</param>
        public GetAudioSourcesResponse(AudioSource[]? audioSources)
        {
            AudioSources = audioSources;
        }

        /// <summary>
        /// Writes the XML content of this object.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // No elements are written for null or empty, so a reader cannot distinguish the two.
            if (AudioSources != null)
            {
                for (int i = 0; i < AudioSources.Length; i++)
                {
                    // Each source is its own AudioSources element. Sources are written in array
                    // order.
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "AudioSources", AudioSources[i], "http://www.onvif.org/ver10/schema", "AudioSource");
                }
            }
        }

        /// <summary>
        /// Reads the XML content of a child element.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AudioSources" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Sources accumulate one per element across repeated calls.
                reader.Append(ref audioSourcesField, reader.ReadElementObject(() => new AudioSource()));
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
            // This runs after the final child, so it operates on the full set of sources.
            reader.Trim(ref audioSourcesField);
        }
    }
}
