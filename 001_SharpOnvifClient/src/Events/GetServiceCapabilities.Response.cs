/*
 * Wraps a Capabilities object in the GetServiceCapabilitiesResponse root. Writing hands the single
 * child to Capabilities, and reading builds a new Capabilities from the matching element.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetServiceCapabilitiesResponse : SharpOnvifCommon.Xml.XmlContract
    {
        private Capabilities capabilitiesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Capabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse() {
        }

        public GetServiceCapabilitiesResponse(Capabilities capabilities) {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // The element and its type are both named Capabilities in the ONVIF events namespace.
            writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/events/wsdl", "Capabilities");
        }

        /// <summary>
        /// There is no wildcard: any other child returns false unread, and a second Capabilities
        /// replaces the first.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.capabilitiesField = reader.ReadElementObject(() => new Capabilities()); return true; }
            return false;
        }
    }
}
