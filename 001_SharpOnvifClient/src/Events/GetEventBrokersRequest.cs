/*
 * Models the GetEventBrokers request, whose single Address child in the ONVIF events namespace is
 * written and read by the two overrides below.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetEventBrokers", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetEventBrokersRequest : SharpOnvifCommon.Xml.XmlContract
    {

        private string addressField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="anyURI")]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        public GetEventBrokersRequest() {
        }

        public GetEventBrokersRequest(string address) {
            this.addressField = address;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "Address", this.addressField);
        }

        /// <summary>
        /// Only Address in the events namespace is read, and a repeated Address overwrites the
        /// earlier one; any other child returns false unread.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            if (reader.LocalName == "Address" && reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { this.addressField = reader.ReadElementText(); return true; }
            return false;
        }
    }
}
