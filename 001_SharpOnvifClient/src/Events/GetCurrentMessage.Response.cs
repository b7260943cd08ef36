/*
 * Wraps the reply to GetCurrentMessage in the b-2 namespace and keeps its content only as raw XML
 * elements. Every child read is appended to Any, EndXmlRead passes that array to Trim, and writing
 * emits Any as it stands.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetCurrentMessageResponse", Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public class GetCurrentMessageResponse : SharpOnvifCommon.Xml.XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public GetCurrentMessageResponse() {
        }

        /// <summary>
        /// Stores the caller's array reference, not a copy.
        /// </summary>
        public GetCurrentMessageResponse(System.Xml.XmlElement[] any) {
            this.anyField = any;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Takes every child whatever its name or namespace, so it always returns true.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
}
