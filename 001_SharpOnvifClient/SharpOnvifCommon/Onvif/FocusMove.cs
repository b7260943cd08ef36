/*
 * Describes a focus movement request that may carry an absolute, a relative and a continuous focus
 * part, each a separate contract object in the ONVIF schema namespace. Reading builds a new object
 * for each matching child through ReadElementObject. Writing hands each of the three fields to
 * WriteElement in a fixed order. Every attribute is captured raw in anyAttrField and written back,
 * and EndXmlRead passes that array to reader.Trim. Nothing here requires exactly one of the three
 * parts to be set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusMove in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusMove", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusMove : XmlContract
    {
        /// <summary>
        /// The three parts are independent: any combination, including none, can be read or set.
        /// </summary>
        private AbsoluteFocus absoluteField;
        private RelativeFocus relativeField;
        private ContinuousFocus continuousField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AbsoluteFocus Absolute
        {
            get { return this.absoluteField; }
            set { this.absoluteField = value; }
        }

        [XmlElement(Order = 1)]
        public RelativeFocus Relative
        {
            get { return this.relativeField; }
            set { this.relativeField = value; }
        }

        [XmlElement(Order = 2)]
        public ContinuousFocus Continuous
        {
            get { return this.continuousField; }
            set { this.continuousField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "FocusMove";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute goes to anyAttrField, since FocusMove declares no named attributes.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written in the order Absolute, Relative, Continuous, following the Order values.
            // Each call also passes the element's type name to the writer.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Absolute", this.absoluteField, "http://www.onvif.org/ver10/schema", "AbsoluteFocus");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Relative", this.relativeField, "http://www.onvif.org/ver10/schema", "RelativeFocus");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Continuous", this.continuousField, "http://www.onvif.org/ver10/schema", "ContinuousFocus");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Absolute":
                    // A child whose name matches but whose namespace differs is not read, and the
                    // method returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject receives a factory, so the nested object is created only
                    // when this element is met.
                    this.absoluteField = reader.ReadElementObject(() => new AbsoluteFocus());
                    return true;
                case "Relative":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.relativeField = reader.ReadElementObject(() => new RelativeFocus());
                    return true;
                case "Continuous":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.continuousField = reader.ReadElementObject(() => new ContinuousFocus());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
