/*
 * Pairs an event filter with a subscription policy for an ONVIF event subscription. Writing emits
 * Filter, SubscriptionPolicy, then Any, plus AnyAttr on the element. Reading accepts the two named
 * children only in the ONVIF schema namespace and appends everything else to Any, so no child is
 * rejected.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EventSubscription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("EventSubscription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class EventSubscription : XmlContract
    {
        private FilterType filterField;
        private EventSubscriptionSubscriptionPolicy subscriptionPolicyField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public FilterType Filter
        {
            get { return this.filterField; }
            set { this.filterField = value; }
        }

        [XmlElement(Order = 1)]
        public EventSubscriptionSubscriptionPolicy SubscriptionPolicy
        {
            get { return this.subscriptionPolicyField; }
            set { this.subscriptionPolicyField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "EventSubscription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute goes to AnyAttr, since none is declared on this type.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Filter is an element in the ONVIF namespace, but its schema type is FilterType from
            // the OASIS WS-BaseNotification namespace, so the type namespace differs from the
            // element namespace here.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Filter", this.filterField, "http://docs.oasis-open.org/wsn/b-2", "FilterType");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SubscriptionPolicy", this.subscriptionPolicyField, "http://www.onvif.org/ver10/schema", "EventSubscriptionSubscriptionPolicy");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Filter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading constructs a FilterType for this element; a repeated Filter replaces
                    // the earlier one.
                    this.filterField = reader.ReadElementObject(() => new FilterType());
                    return true;
                case "SubscriptionPolicy":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Same namespace rule as Filter: a SubscriptionPolicy in another namespace
                    // falls through to Any below.
                    this.subscriptionPolicyField = reader.ReadElementObject(() => new EventSubscriptionSubscriptionPolicy());
                    return true;
            }
            // Every unmatched child is appended and reported as handled, which keeps unknown
            // extensions for the next write.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims both open arrays filled while reading.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
