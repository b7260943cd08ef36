/*
 * Carries one OSD configuration and any extension elements returned by the media service. Writing
 * emits OSD, typed OSDConfiguration in the schema namespace, and then the Any elements. Reading
 * fills OSD from a matching element and gathers all other elements into Any.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The OSD configuration asked for.
    /// </summary>
    [XmlRoot("GetOSDResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDResponse : XmlContract
    {
        private OSDConfiguration oSDField;
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public OSDConfiguration OSD { get => oSDField; set => oSDField = value; }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any { get => anyField; set => anyField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "OSD", oSDField, "http://www.onvif.org/ver10/schema", "OSDConfiguration");
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "OSD" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                oSDField = reader.ReadElementObject(() => new OSDConfiguration());
                return true;
            }

            // Because this branch always returns true, an OSD element in a namespace other than
            // media is stored in Any, not in the OSD field.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
