/*
 * Carries the list of OSD configurations as one repeated OSDs element per item in the media
 * namespace, each typed OSDConfiguration in the schema namespace. Reading appends one item per
 * matching element through reader.Append, and EndXmlRead passes the array to reader.Trim.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The OSD configurations asked for.
    /// </summary>
    [XmlRoot("GetOSDsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetOSDsResponse : XmlContract
    {
        private OSDConfiguration[] oSDsField;

        [XmlElement("OSDs", Order = 0)]
        public OSDConfiguration[] OSDs { get => oSDsField; set => oSDsField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing; an array of two writes two OSDs elements in order.
            if (oSDsField != null)
            {
                foreach (OSDConfiguration item in oSDsField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "OSDs", item, "http://www.onvif.org/ver10/schema", "OSDConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements that do not match return false and are not collected, unlike the OSD
            // requests, which keep extras in Any.
            if (reader.LocalName == "OSDs" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                reader.Append(ref oSDsField, reader.ReadElementObject(() => new OSDConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref oSDsField);
        }
    }
}
