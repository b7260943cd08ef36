/*
 * Wraps a single Range element, a Space2DDescription, for pan/tilt limits in the ONVIF schema
 * namespace, and keeps any attributes in AnyAttr. Every attribute is accepted and appended, while
 * child elements other than Range are left unconsumed. EndXmlRead trims only the attribute array,
 * since this type has no element catch-all.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PanTiltLimits in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PanTiltLimits", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PanTiltLimits : XmlContract
    {
        private Space2DDescription rangeField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Space2DDescription Range
        {
            get { return this.rangeField; }
            set { this.rangeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PanTiltLimits";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is kept, so this hook always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Range", this.rangeField, "http://www.onvif.org/ver10/schema", "Space2DDescription");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Range":
                    // A Range element in a foreign namespace breaks out to return false rather
                    // than being stored.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Range element replaces the first, because rangeField holds one
                    // object.
                    this.rangeField = reader.ReadElementObject(() => new Space2DDescription());
                    return true;
            }
            // Elements with any other name return false, because there is no Any field to hold
            // them.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
