/*
 * Wraps the ServiceCapabilities object returned for GetServiceCapabilities, written and read as a
 * single Capabilities element in the access control namespace. Reading creates a new
 * ServiceCapabilities through the factory lambda for the reader to fill.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        private ServiceCapabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public ServiceCapabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse()
        {
        }

        public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named Capabilities while the final argument is ServiceCapabilities,
            // so the two strings differ here. In the other single-object contracts shown they are
            // the same.
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "ServiceCapabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A Capabilities element in another namespace returns false and leaves
            // capabilitiesField as it was.
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                this.capabilitiesField = reader.ReadElementObject(() => new ServiceCapabilities());
                return true;
            }
            return false;
        }
    }
}
