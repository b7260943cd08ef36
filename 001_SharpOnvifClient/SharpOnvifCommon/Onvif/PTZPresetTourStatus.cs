/*
 * Maps a preset tour status element to three typed fields plus a bag of unrecognised attributes.
 * Reading is driven by two hooks. ReadXmlAttribute takes every attribute into anyAttrField.
 * ReadXmlElement dispatches child elements by local name and then requires the ONVIF schema
 * namespace before filling State, CurrentTourSpot or Extension. Writing emits the attributes
 * first, then the three elements in their Order sequence. Because the read cases are independent,
 * incoming children may arrive in any order, while output order is fixed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourStatus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourStatus : XmlContract
    {
        /// <summary>
        /// Enum field with no initializer, so until a State element is read it holds Idle, member
        /// zero, and WriteXmlContent writes that value.
        /// </summary>
        private PTZPresetTourState stateField;
        private PTZPresetTourSpot currentTourSpotField;
        private PTZPresetTourStatusExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZPresetTourState State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZPresetTourSpot CurrentTourSpot
        {
            get { return this.currentTourSpotField; }
            set { this.currentTourSpotField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZPresetTourStatusExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZPresetTourStatus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No name check here, so each attribute on the element, of whatever name, is passed to
            // Append for anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // State is always written. The two object fields are passed as they stand, null or
            // not, so what an unset one produces is decided by WriteElement. The first namespace
            // and name name the element; the second pair names its schema type.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "State", EnumXml.ToXml(this.stateField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "CurrentTourSpot", this.currentTourSpotField, "http://www.onvif.org/ver10/schema", "PTZPresetTourSpot");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourStatusExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "State":
                    // A known local name in another namespace breaks out of the switch and reaches
                    // return false. For example, a State element outside the ONVIF schema
                    // namespace is not claimed and leaves stateField unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Only the element's text is read; EnumXml.ParsePTZPresetTourState turns that
                    // text into the enum value.
                    this.stateField = EnumXml.ParsePTZPresetTourState(reader.ReadElementText());
                    return true;
                case "CurrentTourSpot":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.currentTourSpotField = reader.ReadElementObject(() => new PTZPresetTourSpot());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourStatusExtension());
                    return true;
            }
            // Reached both for unknown names and for known names in a foreign namespace. This
            // class keeps no store for unclaimed child elements.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is trimmed. The element fields are single values that are
            // assigned, not built up through Append.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
