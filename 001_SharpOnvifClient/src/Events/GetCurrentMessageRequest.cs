/*
 * Builds and parses the GetCurrentMessage request in the b-2 namespace: one Topic expression
 * followed by any extra elements. WriteXmlContent emits Topic, then Any. ReadXmlElement fills
 * Topic from a matching child and sends every other child to Any, whose array EndXmlRead passes to
 * Trim.
 */
namespace SharpOnvifClient.Events
{
    using SharpOnvifCommon.Onvif;
    [System.Xml.Serialization.XmlRootAttribute("GetCurrentMessage", Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public class GetCurrentMessageRequest : SharpOnvifCommon.Xml.XmlContract
    {
        private SharpOnvifCommon.Onvif.TopicExpressionType topicField;
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.TopicExpressionType Topic {
            get {
                return this.topicField;
            }
            set {
                this.topicField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public GetCurrentMessageRequest() {
        }

        /// <summary>
        /// Both arguments are stored by reference; the any array is not copied.
        /// </summary>
        public GetCurrentMessageRequest(
                    SharpOnvifCommon.Onvif.TopicExpressionType topic,
                    System.Xml.XmlElement[] any) {
            this.topicField = topic;
            this.anyField = any;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // The Topic element and its TopicExpressionType type name share the b-2 namespace.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "Topic", this.topicField, "http://docs.oasis-open.org/wsn/b-2", "TopicExpressionType");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Only a Topic in the b-2 namespace fills the field, and a second such Topic replaces
            // the first; a Topic from any other namespace goes to Any.
            if (reader.LocalName == "Topic" && reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2") { this.topicField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.TopicExpressionType()); return true; }
            // This fallback takes every unmatched child, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
}
