/*
 * Holds the reply to a WS-Notification subscribe: a subscription endpoint reference, two optional
 * timestamps and any extra elements. WriteXmlContent emits these in a fixed order. ReadXmlElement
 * handles one child per call: it stores the children it recognises and collects every other child
 * into the Any array. EndXmlRead then passes that array to reader.Trim. Each timestamp is paired
 * with a Specified flag, which decides whether it is written and records whether it was read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifClient;

namespace SharpOnvifClient.Events
{
    [XmlRoot(Namespace = "http://docs.oasis-open.org/wsn/b-2", ElementName = "SubscribeResponse")]
    public class SubscribeResponse : XmlContract
    {

        private SharpOnvifCommon.Onvif.EndpointReferenceType subscriptionReferenceField;

        private System.DateTime currentTimeField;

        private bool currentTimeFieldSpecified;

        private System.DateTime terminationTimeField;

        private bool terminationTimeFieldSpecified;

        private System.Xml.XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.EndpointReferenceType SubscriptionReference
        {
            get
            {
                return this.subscriptionReferenceField;
            }
            set
            {
                this.subscriptionReferenceField = value;
            }
        }

        [XmlElement(Order = 1)]
        public System.DateTime CurrentTime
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

        /// <summary>
        /// Not serialized itself. WriteXmlContent checks it before writing CurrentTime, and reading
        /// sets it when a b-2 CurrentTime element arrives.
        /// </summary>
        [XmlIgnore()]
        public bool CurrentTimeSpecified
        {
            get
            {
                return this.currentTimeFieldSpecified;
            }
            set
            {
                this.currentTimeFieldSpecified = value;
            }
        }

        /// <summary>
        /// Marked nullable. An incoming TerminationTime for which reader.IsNil() is true leaves
        /// this value at its default and TerminationTimeSpecified false.
        /// </summary>
        [XmlElement(Order = 2, IsNullable = true)]
        public System.DateTime TerminationTime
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

        [XmlIgnore()]
        public bool TerminationTimeSpecified
        {
            get
            {
                return this.terminationTimeFieldSpecified;
            }
            set
            {
                this.terminationTimeFieldSpecified = value;
            }
        }

        [XmlAnyElement(Order = 3)]
        public System.Xml.XmlElement[] Any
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

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // SubscriptionReference goes to the writer on every call, with no null check here,
            // typed as the WS-Addressing EndpointReferenceType.
            writer.WriteElement("http://docs.oasis-open.org/wsn/b-2", "SubscriptionReference", this.subscriptionReferenceField, "http://www.w3.org/2005/08/addressing", "EndpointReferenceType");
            if ((this.currentTimeFieldSpecified == true))
            {
                writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "CurrentTime", writer.ToXml(this.currentTimeField));
            }

            if ((this.terminationTimeFieldSpecified == true))
            {
                writer.WriteElementString("http://docs.oasis-open.org/wsn/b-2", "TerminationTime", writer.ToXml(this.terminationTimeField));
            }

            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // A known local name only counts when its namespace is b-2. Otherwise the break leads
            // to the Any path. For example, a CurrentTime element in the WS-Addressing namespace
            // is kept as an XmlElement, and CurrentTimeSpecified stays false.
            switch (reader.LocalName)
            {
                case "SubscriptionReference":
                    if (string.Equals(reader.NamespaceUri, "http://docs.oasis-open.org/wsn/b-2"))
                    {
                        this.subscriptionReferenceField = reader.ReadElementObject<SharpOnvifCommon.Onvif.EndpointReferenceType>(() => new SharpOnvifCommon.Onvif.EndpointReferenceType());
                        return true;
                    }
                    break;
                case "CurrentTime":
                    if (string.Equals(reader.NamespaceUri, "http://docs.oasis-open.org/wsn/b-2"))
                    {
                        this.currentTimeField = reader.ToDateTime(reader.ReadElementText());
                        this.currentTimeFieldSpecified = true;
                        return true;
                    }
                    break;
                case "TerminationTime":
                    if (string.Equals(reader.NamespaceUri, "http://docs.oasis-open.org/wsn/b-2"))
                    {
                        // A nil TerminationTime is consumed with Skip so the reader moves past it,
                        // and the element still counts as handled.
                        if (reader.IsNil())
                        {
                            reader.Skip();
                        }
                        else
                        {
                            this.terminationTimeField = reader.ToDateTime(reader.ReadElementText());
                            this.terminationTimeFieldSpecified = true;
                        }

                        return true;
                    }
                    break;
                default:
                    break;
            }

            // Each unmatched child is read whole and passed with anyField by reference to Append,
            // so every path through this method returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }

        public SubscribeResponse()
        {
        }

        /// <summary>
        /// Sets both Specified flags, so both times are written even when default(DateTime) is
        /// passed. To omit one, use the parameterless constructor and set the properties.
        /// </summary>
        public SubscribeResponse(SharpOnvifCommon.Onvif.EndpointReferenceType subscriptionReference, System.DateTime currentTime, System.DateTime terminationTime, System.Xml.XmlElement[] any)
        {
            this.subscriptionReferenceField = subscriptionReference;
            this.currentTimeField = currentTime;
            this.currentTimeFieldSpecified = true;
            this.terminationTimeField = terminationTime;
            this.terminationTimeFieldSpecified = true;
            this.anyField = any;
        }
    }

}
