/*
 * Models one WS-Notification message holder in the OASIS b-2 namespace: a subscription reference,
 * the topic, the producer reference and the message body. Two of the children are WS-Addressing
 * endpoint references. Their elements sit in the b-2 namespace while their declared types come
 * from the addressing namespace, which is why each WriteElement call is given both namespaces.
 * Reading dispatches each child by local name after a namespace check and builds the typed child
 * through ReadElementObject. The type has no attribute handling, no Any array and no EndXmlRead
 * override.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NotificationMessageHolderType in http://docs.oasis-open.org/wsn/b-2.
    /// </summary>
    [XmlType("NotificationMessageHolderType", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class NotificationMessageHolderType : XmlContract
    {
        private EndpointReferenceType subscriptionReferenceField;
        private TopicExpressionType topicField;
        private EndpointReferenceType producerReferenceField;
        private NotificationMessageHolderTypeMessage messageField;

        [XmlElement(Order = 0)]
        public EndpointReferenceType SubscriptionReference
        {
            get { return this.subscriptionReferenceField; }
            set { this.subscriptionReferenceField = value; }
        }

        [XmlElement(Order = 1)]
        public TopicExpressionType Topic
        {
            get { return this.topicField; }
            set { this.topicField = value; }
        }

        [XmlElement(Order = 2)]
        public EndpointReferenceType ProducerReference
        {
            get { return this.producerReferenceField; }
            set { this.producerReferenceField = value; }
        }

        [XmlElement(Order = 3)]
        public NotificationMessageHolderTypeMessage Message
        {
            get { return this.messageField; }
            set { this.messageField = value; }
        }

        protected override string XmlTypeName => "NotificationMessageHolderType";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/b-2";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element namespace and the type namespace differ here: SubscriptionReference is a
            // b-2 element whose content is the WS-Addressing EndpointReferenceType.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "SubscriptionReference", this.subscriptionReferenceField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "Topic", this.topicField, "http://docs.oasis-open.org/wsn/b-2", "TopicExpressionType");
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "ProducerReference", this.producerReferenceField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            // Message is written last, after the topic and producer, matching the Order values 0
            // to 3 on the properties.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "Message", this.messageField, "http://docs.oasis-open.org/wsn/b-2", "NotificationMessageHolderTypeMessage");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SubscriptionReference":
                    // The same local name in any namespace other than b-2 breaks out of the switch
                    // and is reported as unhandled.
                    if (reader.NamespaceUri != "http://docs.oasis-open.org/wsn/b-2")
                    {
                        break;
                    }
                    this.subscriptionReferenceField = reader.ReadElementObject(() => new EndpointReferenceType());
                    return true;
                case "Topic":
                    if (reader.NamespaceUri != "http://docs.oasis-open.org/wsn/b-2")
                    {
                        break;
                    }
                    this.topicField = reader.ReadElementObject(() => new TopicExpressionType());
                    return true;
                case "ProducerReference":
                    if (reader.NamespaceUri != "http://docs.oasis-open.org/wsn/b-2")
                    {
                        break;
                    }
                    this.producerReferenceField = reader.ReadElementObject(() => new EndpointReferenceType());
                    return true;
                case "Message":
                    if (reader.NamespaceUri != "http://docs.oasis-open.org/wsn/b-2")
                    {
                        break;
                    }
                    // The payload is read as its own object, and
                    // NotificationMessageHolderTypeMessage captures its children as raw elements.
                    this.messageField = reader.ReadElementObject(() => new NotificationMessageHolderTypeMessage());
                    return true;
            }
            // Unknown children are not stored, because this type has no Any array to hold them.
            return false;
        }
    }
}
