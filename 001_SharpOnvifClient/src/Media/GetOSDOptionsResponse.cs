/*
 * Carries the OSD configuration options for a video source together with any extension elements.
 * Writing emits OSDOptions first, typed OSDConfigurationOptions in the schema namespace, and then
 * the Any elements.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The OSD options of a video source configuration.
    /// </summary>
    [XmlRoot("GetOSDOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDOptionsResponse : XmlContract
    {
        private OSDConfigurationOptions oSDOptionsField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public OSDConfigurationOptions OSDOptions { get => oSDOptionsField; set => oSDOptionsField = value; }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "OSDOptions", oSDOptionsField, "http://www.onvif.org/ver10/schema", "OSDConfigurationOptions");
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only OSDOptions in the media namespace fills the options field; a repeated match
            // overwrites it.
            if (reader.LocalName == "OSDOptions" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                oSDOptionsField = reader.ReadElementObject(() => new OSDConfigurationOptions());
                return true;
            }

            // Every other child, whatever its name or namespace, is read as a raw element and
            // appended to Any, so this method never returns false.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
