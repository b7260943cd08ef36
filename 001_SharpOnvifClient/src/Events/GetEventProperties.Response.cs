/*
 * Carries the GetEventPropertiesResponse payload: five repeatable lists of URI strings, a
 * fixed-topic-set flag, a topic set and extra elements. WriteXmlContent emits them in Order 0 to
 * 7, one element per list entry. ReadXmlElement switches on the local name, then checks the
 * namespace, appending list entries as they come and sending unmatched children to Any. EndXmlRead
 * passes all six arrays to Trim. The children span three namespaces, which the writer and the
 * reader must name identically.
 */
namespace SharpOnvifClient.Events
{
    using SharpOnvifCommon.Onvif;
    [System.Xml.Serialization.XmlRootAttribute("GetEventPropertiesResponse", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetEventPropertiesResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Holds one entry per TopicNamespaceLocation element; Append grows the array while
        /// reading.
        /// </summary>
        private string[] topicNamespaceLocationField;
        
        /// <summary>
        /// This plain bool has no specified flag, so it is always written, and a response read
        /// without the element leaves it false.
        /// </summary>
        private bool fixedTopicSetField;
        
        /// <summary>
        /// This is the only child whose element and type both sit in the t-1 topics namespace.
        /// </summary>
        private SharpOnvifCommon.Onvif.TopicSetType topicSetField;
        
        private string[] topicExpressionDialectField;
        
        private string[] messageContentFilterDialectField;
        
        private string[] producerPropertiesFilterDialectField;
        
        private string[] messageContentSchemaLocationField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// XmlElementAttribute on an array property makes each entry a bare repeated element with
        /// no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TopicNamespaceLocation", Order=0, DataType="anyURI")]
        public string[] TopicNamespaceLocation {
            get {
                return this.topicNamespaceLocationField;
            }
            set {
                this.topicNamespaceLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool FixedTopicSet {
            get {
                return this.fixedTopicSetField;
            }
            set {
                this.fixedTopicSetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SharpOnvifCommon.Onvif.TopicSetType TopicSet {
            get {
                return this.topicSetField;
            }
            set {
                this.topicSetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TopicExpressionDialect", Order=3, DataType="anyURI")]
        public string[] TopicExpressionDialect {
            get {
                return this.topicExpressionDialectField;
            }
            set {
                this.topicExpressionDialectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessageContentFilterDialect", Order=4, DataType="anyURI")]
        public string[] MessageContentFilterDialect {
            get {
                return this.messageContentFilterDialectField;
            }
            set {
                this.messageContentFilterDialectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProducerPropertiesFilterDialect", Order=5, DataType="anyURI")]
        public string[] ProducerPropertiesFilterDialect {
            get {
                return this.producerPropertiesFilterDialectField;
            }
            set {
                this.producerPropertiesFilterDialectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MessageContentSchemaLocation", Order=6, DataType="anyURI")]
        public string[] MessageContentSchemaLocation {
            get {
                return this.messageContentSchemaLocationField;
            }
            set {
                this.messageContentSchemaLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=7)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public GetEventPropertiesResponse() {
        }

        public GetEventPropertiesResponse(
                    string[] topicNamespaceLocation,
                    bool fixedTopicSet,
                    SharpOnvifCommon.Onvif.TopicSetType topicSet,
                    string[] topicExpressionDialect,
                    string[] messageContentFilterDialect,
                    string[] producerPropertiesFilterDialect,
                    string[] messageContentSchemaLocation,
                    System.Xml.XmlElement[] any) {
            this.topicNamespaceLocationField = topicNamespaceLocation;
            this.fixedTopicSetField = fixedTopicSet;
            this.topicSetField = topicSet;
            this.topicExpressionDialectField = topicExpressionDialect;
            this.messageContentFilterDialectField = messageContentFilterDialect;
            this.producerPropertiesFilterDialectField = producerPropertiesFilterDialect;
            this.messageContentSchemaLocationField = messageContentSchemaLocation;
            this.anyField = any;
        }

        /// <summary>
        /// Namespaces differ per child and must match ReadXmlElement. TopicNamespaceLocation,
        /// MessageContentFilterDialect, ProducerPropertiesFilterDialect and
        /// MessageContentSchemaLocation use the ONVIF events namespace, FixedTopicSet and
        /// TopicExpressionDialect use b-2, and TopicSet uses t-1.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // A null list writes nothing; two locations produce two TopicNamespaceLocation
            // elements in array order.
            if (this.topicNamespaceLocationField != null) {
                for (int i = 0; i < this.topicNamespaceLocationField.Length; i++) {
                    writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "TopicNamespaceLocation", this.topicNamespaceLocationField[i]);
                }
            }
            // FixedTopicSet is written unconditionally, with the writer's ToXml giving the bool's
            // text, so every written response carries it, false included.
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "FixedTopicSet", writer.ToXml(this.fixedTopicSetField));
            writer.WriteElement("http://docs.oasis-open.org/wsn/t-1", "TopicSet", this.topicSetField, "http://docs.oasis-open.org/wsn/t-1", "TopicSetType");
            if (this.topicExpressionDialectField != null) {
                for (int i = 0; i < this.topicExpressionDialectField.Length; i++) {
                    writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "TopicExpressionDialect", this.topicExpressionDialectField[i]);
                }
            }
            if (this.messageContentFilterDialectField != null) {
                for (int i = 0; i < this.messageContentFilterDialectField.Length; i++) {
                    writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "MessageContentFilterDialect", this.messageContentFilterDialectField[i]);
                }
            }
            if (this.producerPropertiesFilterDialectField != null) {
                for (int i = 0; i < this.producerPropertiesFilterDialectField.Length; i++) {
                    writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "ProducerPropertiesFilterDialect", this.producerPropertiesFilterDialectField[i]);
                }
            }
            if (this.messageContentSchemaLocationField != null) {
                for (int i = 0; i < this.messageContentSchemaLocationField.Length; i++) {
                    writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "MessageContentSchemaLocation", this.messageContentSchemaLocationField[i]);
                }
            }
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Each case checks the namespace after the name, and a mismatch breaks out to the
        /// wildcard; e.g. a TopicExpressionDialect in the events namespace is kept in Any, not in
        /// the dialect list.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
                // List children are appended one at a time, so repeated elements accumulate in
                // document order.
                case "TopicNamespaceLocation": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { reader.Append(ref this.topicNamespaceLocationField, reader.ReadElementText()); return true; } break;
                // This is single-valued, so a later FixedTopicSet overwrites the earlier one; the
                // reader's ToBoolean converts its text.
                case "FixedTopicSet": if (reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2") { this.fixedTopicSetField = reader.ToBoolean(reader.ReadElementText()); return true; } break;
                case "TopicSet": if (reader.NamespaceUri == "http://docs.oasis-open.org/wsn/t-1") { this.topicSetField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.TopicSetType()); return true; } break;
                case "TopicExpressionDialect": if (reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2") { reader.Append(ref this.topicExpressionDialectField, reader.ReadElementText()); return true; } break;
                case "MessageContentFilterDialect": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { reader.Append(ref this.messageContentFilterDialectField, reader.ReadElementText()); return true; } break;
                case "ProducerPropertiesFilterDialect": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { reader.Append(ref this.producerPropertiesFilterDialectField, reader.ReadElementText()); return true; } break;
                case "MessageContentSchemaLocation": if (reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl") { reader.Append(ref this.messageContentSchemaLocationField, reader.ReadElementText()); return true; } break;
            }
            // This catches all unmatched children, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Each array that Append grows during reading, the five lists and Any, is passed to Trim;
        /// a new list field needs an entry here too.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.topicNamespaceLocationField);
            reader.Trim(ref this.topicExpressionDialectField);
            reader.Trim(ref this.messageContentFilterDialectField);
            reader.Trim(ref this.producerPropertiesFilterDialectField);
            reader.Trim(ref this.messageContentSchemaLocationField);
            reader.Trim(ref this.anyField);
        }
    }
}
