/*
 * Wraps one Area as the body of a CreateArea request in the access control namespace and maps it
 * to and from XML. WriteXmlContent emits the Area as a single child element, and ReadXmlElement
 * fills areaField from a matching child by building a fresh Area to read into.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("CreateArea", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class CreateAreaRequest : XmlContract
    {
        private Area areaField;
        [XmlElement(Order = 0)]
        public Area Area { get => areaField; set => areaField = value; }
        public CreateAreaRequest() { }
        public CreateAreaRequest(Area area)
        {
            areaField = area;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Area", areaField, @"http://www.onvif.org/ver10/accesscontrol/wsdl", "Area");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. An Area element from another
            // namespace returns false and is not read here.
            if (reader.LocalName == "Area" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                areaField = reader.ReadElementObject<Area>(() => new Area());
                return true;
            }
            return false;
        }
    }
}
