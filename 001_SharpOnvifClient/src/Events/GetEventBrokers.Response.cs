/*
 * Holds the list of event broker configurations returned for GetEventBrokers. Writing emits each
 * entry as its own EventBroker element and hands its content to EventBrokerConfig. Reading appends
 * one new EventBrokerConfig per matching element, and EndXmlRead then passes the array to Trim.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetEventBrokersResponse", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetEventBrokersResponse : SharpOnvifCommon.Xml.XmlContract
    {
        private EventBrokerConfig[] eventBrokerField;

        [System.Xml.Serialization.XmlElementAttribute("EventBroker", Order=0)]
        public EventBrokerConfig[] EventBroker {
            get {
                return this.eventBrokerField;
            }
            set {
                this.eventBrokerField = value;
            }
        }

        public GetEventBrokersResponse() {
        }

        public GetEventBrokersResponse(EventBrokerConfig[] eventBroker) {
            this.eventBrokerField = eventBroker;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // A null array writes no EventBroker elements, the same as an empty one; three entries
            // give three sibling elements in array order.
            if (this.eventBrokerField != null) {
                for (int i = 0; i < this.eventBrokerField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "EventBroker", this.eventBrokerField[i], "http://www.onvif.org/ver10/events/wsdl", "EventBrokerConfig");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // This contract has no wildcard: any other child makes the method return false without
            // reading it.
            if (reader.LocalName == "EventBroker" && reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { reader.Append(ref this.eventBrokerField, reader.ReadElementObject(() => new EventBrokerConfig())); return true; }
            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.eventBrokerField);
        }
    }
}
