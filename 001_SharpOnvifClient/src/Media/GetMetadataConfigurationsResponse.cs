/*
 * Carries a list of metadata configurations, each serialized as its own repeated Configurations
 * element. Reading grows the array by one item per matching element through reader.Append, and
 * EndXmlRead hands the array to reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Every metadata configuration of the device.
    /// </summary>
    [XmlRoot("GetMetadataConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetMetadataConfigurationsResponse : XmlContract
    {
        private MetadataConfiguration[] configurationsField;

        [XmlElement("Configurations", Order = 0)]
        public MetadataConfiguration[] Configurations { get => configurationsField; set => configurationsField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no element at all; three configurations write three
            // Configurations elements in array order.
            if (configurationsField != null)
            {
                foreach (MetadataConfiguration item in configurationsField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", item, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The field is passed by ref, so Append may replace the array instance held in the
                // field.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new MetadataConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref configurationsField);
        }
    }
}
