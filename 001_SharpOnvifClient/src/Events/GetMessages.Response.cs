/*
 * Holds the reply to GetMessages in the b-2 namespace: a list of notification messages, then extra
 * elements. Writing emits one NotificationMessage per array entry, handing each to
 * NotificationMessageHolderType, and then writes Any. Reading appends matched messages to their
 * array and sends everything else to Any, and EndXmlRead passes both arrays to Trim.
 */
namespace SharpOnvifClient.Events
{
    using SharpOnvifCommon.Onvif;
    [System.Xml.Serialization.XmlRootAttribute("GetMessagesResponse", Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public class GetMessagesResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        private SharpOnvifCommon.Onvif.NotificationMessageHolderType[] notificationMessageField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute("NotificationMessage", Order=0)]
        public SharpOnvifCommon.Onvif.NotificationMessageHolderType[] NotificationMessage {
            get {
                return this.notificationMessageField;
            }
            set {
                this.notificationMessageField = value;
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

        public GetMessagesResponse() {
        }

        /// <summary>
        /// Both arrays are stored by reference, not copied.
        /// </summary>
        public GetMessagesResponse(
                    SharpOnvifCommon.Onvif.NotificationMessageHolderType[] notificationMessage,
                    System.Xml.XmlElement[] any) {
            this.notificationMessageField = notificationMessage;
            this.anyField = any;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // A null array writes no messages; an array of two writes two NotificationMessage
            // siblings in order, before the Any content.
            if (this.notificationMessageField != null) {
                for (int i = 0; i < this.notificationMessageField.Length; i++) {
                    writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "NotificationMessage", this.notificationMessageField[i], "http://docs.oasis-open.org/wsn/b-2", "NotificationMessageHolderType");
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Messages accumulate in document order; a NotificationMessage from another namespace
            // is not treated as a message and lands in Any.
            if (reader.LocalName == "NotificationMessage" && reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2") { reader.Append(ref this.notificationMessageField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.NotificationMessageHolderType())); return true; }
            // This fallback takes every other child, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            reader.Trim(ref this.notificationMessageField);
            reader.Trim(ref this.anyField);
        }
    }
}
