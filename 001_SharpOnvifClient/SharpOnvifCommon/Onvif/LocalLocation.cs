/*
 * Reads and writes a local position given as three optional float attributes x, y and z. Each
 * coordinate is paired with a flag that records whether it was present, and any other attributes
 * are kept in AnyAttr. WriteXmlAttributes emits each coordinate only when its flag is set, in x,
 * y, z order, followed by the preserved attributes. ReadXmlAttribute sets a coordinate and its
 * flag together for unqualified names and stores every other attribute. There are no child
 * elements, and AnyAttr is passed to Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LocalLocation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LocalLocation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LocalLocation : XmlContract
    {
        private float xField;
        /// <summary>
        /// Floats cannot be null, so these flags are what tell an absent coordinate apart from one
        /// equal to 0.
        /// </summary>
        private bool xFieldSpecified;
        private float yField;
        private bool yFieldSpecified;
        private float zField;
        private bool zFieldSpecified;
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

        [XmlAttribute("z")]
        public float z
        {
            get { return this.zField; }
            set { this.zField = value; }
        }

        [XmlIgnore]
        public bool zSpecified
        {
            get { return this.zFieldSpecified; }
            set { this.zFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "LocalLocation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Example: after reading x="1" z="2", xSpecified and zSpecified are true and ySpecified is
        /// false, so the written element carries x and z but no y.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A coordinate assigned through its property without setting its flag is not written.
            if (this.xFieldSpecified)
            {
                writer.WriteAttributeString(null, "x", writer.ToXml(this.xField));
            }
            if (this.yFieldSpecified)
            {
                writer.WriteAttributeString(null, "y", writer.ToXml(this.yField));
            }
            if (this.zFieldSpecified)
            {
                writer.WriteAttributeString(null, "z", writer.ToXml(this.zField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attribute names are candidates, and the match is case-sensitive.
            // Anything else, including a namespaced x, goes to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "x":
                        this.xField = reader.ToSingle(reader.AttributeValue);
                        this.xFieldSpecified = true;
                        return true;
                    case "y":
                        this.yField = reader.ToSingle(reader.AttributeValue);
                        this.yFieldSpecified = true;
                        return true;
                    case "z":
                        this.zField = reader.ToSingle(reader.AttributeValue);
                        this.zFieldSpecified = true;
                        return true;
                }
            }
            // Reached for every attribute that is not an unqualified x, y or z, so the method
            // never rejects an attribute.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
