/*
 * Sends one AccessPoint object in a ModifyAccessPoint call as a single nested AccessPoint element.
 * WriteXmlContent passes the whole object to the writer. ReadXmlElement rebuilds it from a
 * matching element using a new instance from the factory lambda.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("ModifyAccessPoint", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class ModifyAccessPointRequest : XmlContract
    {
        private AccessPoint accessPointField;

        [XmlElement(Order = 0)]
        public AccessPoint AccessPoint
        {
            get
            {
                return this.accessPointField;
            }
            set
            {
                this.accessPointField = value;
            }
        }

        public ModifyAccessPointRequest()
        {
        }

        public ModifyAccessPointRequest(AccessPoint accessPoint)
        {
            this.accessPointField = accessPoint;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is passed even when null. Whether a null AccessPoint produces an element
            // depends on the writer.
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint", this.accessPointField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AccessPoint" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // A second AccessPoint element overwrites the first.
                this.accessPointField = reader.ReadElementObject(() => new AccessPoint());
                return true;
            }
            return false;
        }
    }
}
