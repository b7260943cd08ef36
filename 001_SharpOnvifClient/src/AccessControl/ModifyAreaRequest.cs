/*
 * Sends one Area object in a ModifyArea call, written and read as a single nested Area element in
 * the access control namespace. Reading replaces the field with a new Area filled by the reader.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("ModifyArea", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class ModifyAreaRequest : XmlContract
    {
        private Area areaField;

        [XmlElement(Order = 0)]
        public Area Area
        {
            get
            {
                return this.areaField;
            }
            set
            {
                this.areaField = value;
            }
        }

        public ModifyAreaRequest()
        {
        }

        public ModifyAreaRequest(Area area)
        {
            this.areaField = area;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field goes to the writer even when null. WriteElement decides the outcome for
            // null.
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Area", this.areaField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "Area");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Name and namespace must both match. Otherwise false is returned and areaField is
            // untouched.
            if (reader.LocalName == "Area" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                this.areaField = reader.ReadElementObject(() => new Area());
                return true;
            }
            return false;
        }
    }
}
