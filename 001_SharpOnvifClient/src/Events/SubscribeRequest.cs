/*
 * Body of a WS-BaseNotification Subscribe request: the consumer endpoint reference, a filter, an
 * initial termination time, a subscription policy and extension elements. WriteXmlContent emits
 * the four known elements in the same sequence as their Order values, then the extras.
 * ReadXmlElement matches those elements by local name in the b-2 namespace, in any order. It hands
 * the object-valued ones to reader.ReadElementObject with a factory for each type. A nil
 * InitialTerminationTime is skipped, and every unmatched child goes to Any.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    /// <remarks/>
    [XmlRoot("Subscribe", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class SubscribeRequest : XmlContract
    {
        /// <summary>
        /// Typed as a WS-Addressing endpoint reference, while the element itself sits in the b-2
        /// namespace.
        /// </summary>
        private EndpointReferenceType consumerReferenceField;
        private FilterType filterField;
        /// <summary>
        /// Kept as raw text, so the caller chooses the time form and nothing parses it here; null
        /// on a fresh instance and after a nil element.
        /// </summary>
        private string initialTerminationTimeField;
        private SubscribeSubscriptionPolicy subscriptionPolicyField;

        private XmlElement[] anyField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public EndpointReferenceType ConsumerReference
        {
            get
            {
                return this.consumerReferenceField;
            }
            set
            {
                this.consumerReferenceField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public FilterType Filter
        {
            get
            {
                return this.filterField;
            }
            set
            {
                this.filterField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 2, IsNullable = true)]
        public string InitialTerminationTime
        {
            get
            {
                return this.initialTerminationTimeField;
            }
            set
            {
                this.initialTerminationTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public SubscribeSubscriptionPolicy SubscriptionPolicy
        {
            get
            {
                return this.subscriptionPolicyField;
            }
            set
            {
                this.subscriptionPolicyField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElement(Order = 4)]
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
        public SubscribeRequest()
        {
        }

        public SubscribeRequest(EndpointReferenceType consumerReference, FilterType filter, string initialTerminationTime, SubscribeSubscriptionPolicy subscriptionPolicy, XmlElement[] any)
        {
            consumerReferenceField = consumerReference;
            filterField = filter;
            initialTerminationTimeField = initialTerminationTime;
            subscriptionPolicyField = subscriptionPolicy;
            anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named in the b-2 namespace, while its type pair names the
            // WS-Addressing namespace where EndpointReferenceType belongs.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "ConsumerReference", consumerReferenceField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "Filter", filterField, "http://docs.oasis-open.org/wsn/b-2", "FilterType");
            writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "InitialTerminationTime", initialTerminationTimeField);
            // SubscriptionPolicy passes null for both type arguments, unlike the other
            // object-valued elements, which name their schema type.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "SubscriptionPolicy", subscriptionPolicyField, null, null);
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ConsumerReference" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    // reader.ReadElementObject receives a factory that supplies the new instance
                    // it fills from the element.
                    consumerReferenceField = reader.ReadElementObject<EndpointReferenceType>(() => new EndpointReferenceType());
                    return true;
                case "Filter" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    filterField = reader.ReadElementObject<FilterType>(() => new FilterType());
                    return true;
                case "InitialTerminationTime" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    // A nil marker is skipped, so the field keeps its previous value instead of
                    // receiving empty text.
                    if (reader.IsNil())
                    {
                        reader.Skip();
                    }
                    else
                    {
                        initialTerminationTimeField = reader.ReadElementText();
                    }
                    return true;
                case "SubscriptionPolicy" when reader.NamespaceUri == "http://docs.oasis-open.org/wsn/b-2":
                    subscriptionPolicyField = reader.ReadElementObject<SubscribeSubscriptionPolicy>(() => new SubscribeSubscriptionPolicy());
                    return true;
                default:
                    // A known name in a different namespace is not matched above and ends up here
                    // as an extension.
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
        }
    }
}
