/*
 * Carries the metadata configuration options returned by the media service and maps them to and
 * from XML by hand. The Options element sits in the media namespace, while its type is named in
 * the schema namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The options of a metadata configuration.
    /// </summary>
    [XmlRoot("GetMetadataConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetMetadataConfigurationOptionsResponse : XmlContract
    {
        private MetadataConfigurationOptions optionsField;

        [XmlElement(Order = 0)]
        public MetadataConfigurationOptions Options { get => optionsField; set => optionsField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "MetadataConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only an Options element in the media namespace is read; any other element returns
            // false, so the caller handles it.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                optionsField = reader.ReadElementObject(() => new MetadataConfigurationOptions());
                return true;
            }

            return false;
        }
    }
}
