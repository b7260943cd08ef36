/*
 * Builds the GetMessages request in the b-2 namespace: a MaximumNumber value followed by extra
 * elements. They are written in that order and read back the same way, with unmatched children
 * collected into Any and passed to Trim at the end.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetMessages", Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public class GetMessagesRequest : SharpOnvifCommon.Xml.XmlContract
    {
        /// <summary>
        /// The value is kept as text, not a number, and neither writing nor reading parses it. A
        /// value such as "10" passes through as it stands, and nothing here checks that it is a
        /// non-negative integer.
        /// </summary>
        private string maximumNumberField;
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="nonNegativeInteger")]
        public string MaximumNumber {
            get {
                return this.maximumNumberField;
            }
            set {
                this.maximumNumberField = value;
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

        public GetMessagesRequest() {
        }

        public GetMessagesRequest(string maximumNumber, System.Xml.XmlElement[] any) {
            this.maximumNumberField = maximumNumber;
            this.anyField = any;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "MaximumNumber", this.maximumNumberField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // A repeated MaximumNumber overwrites the earlier one; any other child, including a
            // MaximumNumber from another namespace, goes to Any.
            if (reader.LocalName == "MaximumNumber" && reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2") { this.maximumNumberField = reader.ReadElementText(); return true; }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
}
