/*
 * Body of the ONVIF PullMessagesResponse: the current time, the subscription's termination time
 * and the pulled notification holders. Writing emits CurrentTime and TerminationTime in the events
 * namespace, then one NotificationMessage element per holder in the b-2 namespace. Reading matches
 * those three children by name and namespace and appends holders one by one, and EndXmlRead then
 * trims the array. Unlike the other contracts here it keeps no Any array, so unknown children are
 * not captured.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("PullMessagesResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class PullMessagesResponse : XmlContract
    {
        /// <summary>
        /// Both times are plain DateTime values, so they are always written; on a
        /// default-constructed response they go out as default(DateTime).
        /// </summary>
        private DateTime currentTimeField;
        private DateTime terminationTimeField;
        /// <summary>
        /// Stays null unless holders are set or appended, so a reply without messages can leave it
        /// null.
        /// </summary>
        private NotificationMessageHolderType[] notificationMessageField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public DateTime CurrentTime
        {
            get
            {
                return this.currentTimeField;
            }
            set
            {
                this.currentTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public DateTime TerminationTime
        {
            get
            {
                return this.terminationTimeField;
            }
            set
            {
                this.terminationTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement("NotificationMessage", Order = 2)]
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
        public PullMessagesResponse()
        {
        }

        public PullMessagesResponse(DateTime currentTime, DateTime terminationTime, NotificationMessageHolderType[] notificationMessage)
        {
            currentTimeField = currentTime;
            terminationTimeField = terminationTime;
            notificationMessageField = notificationMessage;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "CurrentTime", writer.ToXml(currentTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/events/wsdl", "TerminationTime", writer.ToXml(terminationTimeField));
            // A null array emits no holders, and an empty array emits none either.
            if (notificationMessageField != null)
            {
                for (int i = 0; i < notificationMessageField.Length; i++)
                {
                    writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "NotificationMessage", notificationMessageField[i], "http://docs.oasis-open.org/wsn/b-2", "NotificationMessageHolderType");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CurrentTime" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    // Text is parsed through reader.ToDateTime; a second CurrentTime child would
                    // replace the first.
                    currentTimeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "TerminationTime" when reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl":
                    terminationTimeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                // Holders live in the b-2 namespace, not the events namespace of the two time
                // fields, so this case checks a different URI.
                case "NotificationMessage" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    reader.Append(ref notificationMessageField, reader.ReadElementObject<NotificationMessageHolderType>(() => new NotificationMessageHolderType()));
                    return true;
                default:
                    // Returns false without reading, leaving any unmatched child unconsumed by
                    // this method.
                    return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref notificationMessageField);
        }
    }
}
