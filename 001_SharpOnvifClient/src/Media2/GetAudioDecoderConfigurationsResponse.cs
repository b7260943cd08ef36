/*
 * Maps a media GetAudioDecoderConfigurationsResponse to XML and back as an array of
 * AudioDecoderConfiguration objects. Writing loops over the array and emits one Configurations
 * element per item, with its type named in the ver10 schema namespace. Reading appends a newly
 * parsed object for each Configurations element, and EndXmlRead then trims the array.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioDecoderConfigurationsResponse : XmlContract
    {
        private AudioDecoderConfiguration[] configurationsField;

        [XmlElement("Configurations", Order = 0)]
        public AudioDecoderConfiguration[] Configurations
        {
            get { return configurationsField; }
            set { configurationsField = value; }
        }

        public GetAudioDecoderConfigurationsResponse()
        {
        }

        public GetAudioDecoderConfigurationsResponse(AudioDecoderConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With a null array no element is written at all; otherwise items are written in index
            // order, for example two configurations give two Configurations elements.
            if (configurationsField != null)
            {
                int i = 0;
                while (i < configurationsField.Length)
                {
                    writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", configurationsField[i], "http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration");
                    i++;
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                // Append grows configurationsField through its ref parameter, so the array's
                // contents depend on the order in which the elements arrive.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new AudioDecoderConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs only after all elements have been read, and it is the last step applied to
            // the array.
            reader.Trim(ref configurationsField);
        }
    }
}
