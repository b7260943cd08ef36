/*
 * Reads and writes a lens offset that lives entirely in attributes: optional x and y floats, each
 * with a flag recording whether it was present, plus any other attributes kept in AnyAttr. Writing
 * emits x and y only when their flags are set, followed by the preserved attributes. Reading sets
 * a value and its flag together for an unqualified x or y and stores everything else. The type
 * overrides no content hooks, and AnyAttr is passed to Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LensOffset in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LensOffset", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LensOffset : XmlContract
    {
        private float xField;
        /// <summary>
        /// Example: reading x="0.5" with no y leaves xSpecified true and ySpecified false. Writing
        /// then emits only x, while y keeps its default 0 in memory.
        /// </summary>
        private bool xFieldSpecified;
        private float yField;
        private bool yFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAttribute("x")]
        public float x
        {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [XmlIgnore]
        public bool xSpecified
        {
            get { return this.xFieldSpecified; }
            set { this.xFieldSpecified = value; }
        }

        [XmlAttribute("y")]
        public float y
        {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [XmlIgnore]
        public bool ySpecified
        {
            get { return this.yFieldSpecified; }
            set { this.yFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "LensOffset";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Setting x without also setting xSpecified writes nothing for x.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.xFieldSpecified)
            {
                writer.WriteAttributeString(null, "x", writer.ToXml(this.xField));
            }
            if (this.yFieldSpecified)
            {
                writer.WriteAttributeString(null, "y", writer.ToXml(this.yField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Names are matched case-sensitively and only when there is no namespace, so a capital
            // X or a namespaced x goes to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "x":
                        // ToSingle does the parsing, and the flag is raised right after so the
                        // value is written back on output.
                        this.xField = reader.ToSingle(reader.AttributeValue);
                        this.xFieldSpecified = true;
                        return true;
                    case "y":
                        this.yField = reader.ToSingle(reader.AttributeValue);
                        this.yFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
