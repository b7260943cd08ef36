/*
 * Body of a WS-BaseNotification Notify message: an array of notification holders plus any
 * extension elements. WriteXmlContent emits the holders first and the extras after, in the same
 * sequence as the Order values on the properties. ReadXmlElement sorts each incoming child into
 * one of the two arrays. Both arrays grow through reader.Append and are passed through reader.Trim
 * in EndXmlRead.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("Notify", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class NotifyRequest : XmlContract
    {
        /// <summary>
        /// Null until set or until the first matching child is read; a null array writes no
        /// NotificationMessage elements.
        /// </summary>
        private NotificationMessageHolderType[] notificationMessageField;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement("NotificationMessage", Order = 0)]
        public NotificationMessageHolderType[] NotificationMessage
        {
            get
            {
                return this.notificationMessageField;
            }
            set
            {
                this.notificationMessageField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        /// <remarks/>
        public NotifyRequest()
        {
        }

        /// <summary>
        /// Stores both array references as given, and either may be null.
        /// </summary>
        public NotifyRequest(NotificationMessageHolderType[] notificationMessage, XmlElement[] any)
        {
            notificationMessageField = notificationMessage;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (notificationMessageField != null)
            {
                for (int i = 0; i < notificationMessageField.Length; i++)
                {
                    // Each holder becomes its own sibling NotificationMessage element in the b-2
                    // namespace, so three holders give three elements, not one wrapper.
                    writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "NotificationMessage", notificationMessageField[i], "http://docs.oasis-open.org/wsn/b-2", "NotificationMessageHolderType");
                }
            }
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A child matches only when both local name and namespace agree; a NotificationMessage
            // in any other namespace falls through to Any.
            if (reader.LocalName == "NotificationMessage" && reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2")
            {
                reader.Append(ref notificationMessageField, reader.ReadElementObject<NotificationMessageHolderType>(() => new NotificationMessageHolderType()));
                return true;
            }
            // Every child that is not a notification is kept as raw XML, so this method never
            // returns false.
            reader.Append(ref anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref notificationMessageField);
            reader.Trim(ref anyField);
        }
    }
}
