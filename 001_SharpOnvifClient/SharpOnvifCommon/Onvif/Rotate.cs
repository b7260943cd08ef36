/*
 * Maps the ONVIF Rotate element to and from XML: a required RotateMode, an optional Degree, an
 * optional Extension and any extra attributes. Degree is paired with a DegreeSpecified flag.
 * Reading sets the flag, and writing checks it, so an integer that was never set is not confused
 * with an explicit 0. Children are matched by local name and the schema namespace. All attributes
 * go into AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Rotate in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Rotate", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Rotate : XmlContract
    {
        private RotateMode modeField;
        private int degreeField;
        /// <summary>
        /// True only when Degree should appear in the XML. Reading a Degree element sets it, and
        /// callers that assign Degree by hand must set it themselves.
        /// </summary>
        private bool degreeFieldSpecified;
        private RotateExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public RotateMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public int Degree
        {
            get { return this.degreeField; }
            set { this.degreeField = value; }
        }

        [XmlIgnore]
        public bool DegreeSpecified
        {
            get { return this.degreeFieldSpecified; }
            set { this.degreeFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public RotateExtension Extension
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

        protected override string XmlTypeName => "Rotate";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Mode has no Specified flag, so it is always written; a fresh Rotate writes the
            // enum's first member, OFF.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // Without this check, an unset Degree would be written as 0.
            if (this.degreeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Degree", writer.ToXml(this.degreeField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RotateExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // A Mode from another namespace leaves the switch and the method returns
                    // false, leaving the element unread here.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseRotateMode(reader.ReadElementText());
                    return true;
                case "Degree":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The flag is set right after conversion, so a read Degree of 0 is still
                    // written back, while a never-set Degree is not.
                    this.degreeField = reader.ToInt32(reader.ReadElementText());
                    this.degreeFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new RotateExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr needs Trim here, since Mode and Degree hold single values.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
