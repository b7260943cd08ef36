/*
 * Extends DeviceEntity with an optional IdleState attribute and open slots for extra elements and
 * attributes. Every read and write override calls the DeviceEntity version first, so the token
 * attribute is handled there before IdleState is considered. Attributes that neither layer claims
 * go to AnyAttr, and elements the inherited handler does not take go to Any. IdleState is written
 * only when IdleStateSpecified is set, and parsing it sets that flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DigitalInput in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DigitalInput", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DigitalInput : DeviceEntity
    {
        private XmlElement[] anyField;
        private DigitalIdleState idleStateField;
        /// <summary>
        /// Without this flag the enum's default, closed, could not be told apart from an absent
        /// attribute. For example, IdleState = open with this flag left false writes no IdleState
        /// attribute.
        /// </summary>
        private bool idleStateFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("IdleState")]
        public DigitalIdleState IdleState
        {
            get { return this.idleStateField; }
            set { this.idleStateField = value; }
        }

        [XmlIgnore]
        public bool IdleStateSpecified
        {
            get { return this.idleStateFieldSpecified; }
            set { this.idleStateFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "DigitalInput";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The inherited token attribute is written first, then IdleState, then the captured
            // extras.
            base.WriteXmlAttributes(writer);
            if (this.idleStateFieldSpecified)
            {
                writer.WriteAttributeString(null, "IdleState", EnumXml.ToXml(this.idleStateField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base claims the unqualified token attribute; returning early here keeps token
            // out of AnyAttr.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "IdleState":
                        // Only an unqualified IdleState attribute reaches this case, and its text
                        // is converted through EnumXml.ParseDigitalIdleState.
                        this.idleStateField = EnumXml.ParseDigitalIdleState(reader.AttributeValue);
                        this.idleStateFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The inherited handler gets first chance at each element, and only what it declines
            // is captured in Any.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base cleanup runs before this class trims its own two arrays.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
