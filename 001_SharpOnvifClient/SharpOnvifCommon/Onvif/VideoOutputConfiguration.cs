/*
 * Maps the schema's VideoOutputConfiguration to and from XML by overriding read and write steps
 * layered on ConfigurationEntity. On write, the base class's attributes come first, then the
 * captured unknown attributes. Content follows the same pattern: the base elements, then
 * OutputToken, then any captured unknown elements, matching the Order values. On read, each
 * attribute and element is offered to the base class first. Whatever the base rejects, and is not
 * a schema-namespace OutputToken, is appended to the catch-all arrays, which EndXmlRead trims once
 * reading finishes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoOutputConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoOutputConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoOutputConfiguration : ConfigurationEntity
    {
        private string outputTokenField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string OutputToken
        {
            get { return this.outputTokenField; }
            set { this.outputTokenField = value; }
        }

        [XmlAnyElement(Order = 1)]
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

        protected override string XmlTypeName => "VideoOutputConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Every attribute the base does not claim is kept here, so this method always reports
            // it as consumed with true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "OutputToken", this.outputTokenField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "OutputToken":
                    // An OutputToken in another namespace breaks out of the switch and is stored
                    // with the unknown elements instead of in the token field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.outputTokenField = reader.ReadElementText();
                    return true;
            }
            // This append is reached for every unmatched child, so this method never returns false
            // and no child is left unclaimed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Runs only after reading ends, once every Append into both arrays has happened, and
            // after the base class's own end step.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
