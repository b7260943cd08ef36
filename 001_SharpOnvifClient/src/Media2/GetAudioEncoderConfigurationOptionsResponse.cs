/*
 * Converts a media GetAudioEncoderConfigurationOptions reply to and from XML as an array of
 * AudioEncoder2ConfigurationOptions. Each item is written as an Options element in the media
 * namespace, with its type named in the ver10 schema namespace. Reading parses every matching
 * Options element into a new object and appends it, and EndXmlRead trims the resulting array.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioEncoderConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioEncoderConfigurationOptionsResponse : XmlContract
    {
        private AudioEncoder2ConfigurationOptions[] optionsField;

        [XmlElement("Options", Order = 0)]
        public AudioEncoder2ConfigurationOptions[] Options
        {
            get { return optionsField; }
            set { optionsField = value; }
        }

        public GetAudioEncoderConfigurationOptionsResponse()
        {
        }

        public GetAudioEncoderConfigurationOptionsResponse(AudioEncoder2ConfigurationOptions[] options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array produces no output; otherwise the loop writes entries 0 through Length
            // minus 1, one Options element each.
            if (optionsField != null)
            {
                int i = 0;
                while (i < optionsField.Length)
                {
                    writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField[i], "http://www.onvif.org/ver10/schema", "AudioEncoder2ConfigurationOptions");
                    i++;
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                // The factory creates a new options object for each element, which Append then
                // adds to optionsField through its ref parameter.
                reader.Append(ref optionsField, reader.ReadElementObject(() => new AudioEncoder2ConfigurationOptions()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The array was built up one Append at a time, so it is handed to Trim once reading
            // has finished.
            reader.Trim(ref optionsField);
        }
    }
}
