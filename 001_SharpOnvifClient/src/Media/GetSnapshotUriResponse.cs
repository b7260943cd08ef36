/*
 * Carries the snapshot URI of a profile as a MediaUri element in the media namespace, typed
 * MediaUri in the schema namespace, and reads it back by name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// The snapshot URI of a profile.
    /// </summary>
    [XmlRoot("GetSnapshotUriResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetSnapshotUriResponse : XmlContract
    {
        private MediaUri mediaUriField;

        [XmlElement(Order = 0)]
        public MediaUri MediaUri { get => mediaUriField; set => mediaUriField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "MediaUri", mediaUriField, "http://www.onvif.org/ver10/schema", "MediaUri");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "MediaUri" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A repeated MediaUri element overwrites the previous one; any other element
                // returns false.
                mediaUriField = reader.ReadElementObject(() => new MediaUri());
                return true;
            }

            return false;
        }
    }
}
