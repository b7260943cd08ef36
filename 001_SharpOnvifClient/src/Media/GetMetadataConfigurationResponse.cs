/*
 * Carries one metadata configuration returned by the media service. It is written and read as a
 * Configuration element in the media namespace whose type is MetadataConfiguration in the schema
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The metadata configuration asked for.
    /// </summary>
    [XmlRoot("GetMetadataConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetMetadataConfigurationResponse : XmlContract
    {
        private MetadataConfiguration configurationField;

        [XmlElement(Order = 0)]
        public MetadataConfiguration Configuration { get => configurationField; set => configurationField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each matching element replaces the field through ReadElementObject, so if several
            // Configuration elements arrive, the last one is kept.
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationField = reader.ReadElementObject(() => new MetadataConfiguration());
                return true;
            }

            return false;
        }
    }
}
