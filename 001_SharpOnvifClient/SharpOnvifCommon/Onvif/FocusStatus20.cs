/*
 * Reports the current focus state (a position, a movement status, an error text and an extension),
 * read from and written to XML in the ONVIF schema namespace. Position, MoveStatus and Error are
 * written on every call, in schema order. Reading sets each field only when its element appears,
 * matched by local name and namespace. Attributes on the element are kept raw in anyAttrField and
 * written back, and EndXmlRead passes that array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusStatus20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusStatus20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusStatus20 : XmlContract
    {
        /// <summary>
        /// Stays 0 when no Position element is read, and is then written out as 0.
        /// </summary>
        private float positionField;
        /// <summary>
        /// Converted to and from text through EnumXml.ParseMoveStatus and EnumXml.ToXml.
        /// </summary>
        private MoveStatus moveStatusField;
        /// <summary>
        /// Holds the element text exactly as read, with no conversion.
        /// </summary>
        private string errorField;
        private FocusStatus20Extension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public float Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        [XmlElement(Order = 1)]
        public MoveStatus MoveStatus
        {
            get { return this.moveStatusField; }
            set { this.moveStatusField = value; }
        }

        [XmlElement(Order = 2)]
        public string Error
        {
            get { return this.errorField; }
            set { this.errorField = value; }
        }

        [XmlElement(Order = 3)]
        public FocusStatus20Extension Extension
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

        protected override string XmlTypeName => "FocusStatus20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is stored, and the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Position", writer.ToXml(this.positionField));
            // MoveStatus has no presence flag, so its default enum value is written when none was
            // read.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MoveStatus", EnumXml.ToXml(this.moveStatusField));
            // Error is passed as-is, including when it is null.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Error", this.errorField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "FocusStatus20Extension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Position text is converted with reader.ToSingle. A repeated Position element
                    // overwrites the earlier value.
                    this.positionField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MoveStatus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.moveStatusField = EnumXml.ParseMoveStatus(reader.ReadElementText());
                    return true;
                case "Error":
                    // An Error element outside the schema namespace is not read, and the method
                    // returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.errorField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new FocusStatus20Extension is built for the Extension element and replaces
                    // any earlier one.
                    this.extensionField = reader.ReadElementObject(() => new FocusStatus20Extension());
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
