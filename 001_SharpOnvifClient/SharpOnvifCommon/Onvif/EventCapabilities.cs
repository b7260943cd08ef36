/*
 * Describes a device's event service support: an XAddr address text and three booleans for WS
 * subscription policy, pull point and pausable subscription manager support. Writing emits all
 * four named elements in that order, then Any, with AnyAttr on the element. Reading matches each
 * name in the ONVIF schema namespace and converts the booleans through reader.ToBoolean. Children
 * with other names, or with these names in another namespace, are kept in Any, so reading never
 * rejects a child.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EventCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("EventCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class EventCapabilities : XmlContract
    {
        private string xAddrField;
        /// <summary>
        /// The three bool fields default to false, so a missing element reads as false and cannot
        /// be told apart from an explicit false.
        /// </summary>
        private bool wSSubscriptionPolicySupportField;
        private bool wSPullPointSupportField;
        private bool wSPausableSubscriptionManagerInterfaceSupportField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public bool WSSubscriptionPolicySupport
        {
            get { return this.wSSubscriptionPolicySupportField; }
            set { this.wSSubscriptionPolicySupportField = value; }
        }

        [XmlElement(Order = 2)]
        public bool WSPullPointSupport
        {
            get { return this.wSPullPointSupportField; }
            set { this.wSPullPointSupportField = value; }
        }

        [XmlElement(Order = 3)]
        public bool WSPausableSubscriptionManagerInterfaceSupport
        {
            get { return this.wSPausableSubscriptionManagerInterfaceSupportField; }
            set { this.wSPausableSubscriptionManagerInterfaceSupportField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "EventCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attributes are declared, so every attribute is appended to AnyAttr and reported
            // as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            // Each bool is written on every call, even when false, because the field has no unset
            // state; its text comes from writer.ToXml.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "WSSubscriptionPolicySupport", writer.ToXml(this.wSSubscriptionPolicySupportField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "WSPullPointSupport", writer.ToXml(this.wSPullPointSupportField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "WSPausableSubscriptionManagerInterfaceSupport", writer.ToXml(this.wSPausableSubscriptionManagerInterfaceSupportField));
            // Unmatched children read earlier are written after the four named elements, so their
            // original position among those elements is not kept.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Stored as read; a repeated XAddr replaces the earlier text.
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "WSSubscriptionPolicySupport":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text goes to reader.ToBoolean, the reading counterpart of
                    // writer.ToXml used when writing.
                    this.wSSubscriptionPolicySupportField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "WSPullPointSupport":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.wSPullPointSupportField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "WSPausableSubscriptionManagerInterfaceSupport":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.wSPausableSubscriptionManagerInterfaceSupportField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace; for example,
            // an XAddr element from another schema ends up in Any, not in xAddrField.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims both open arrays that the appends filled.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
