/*
 * Maps an ONVIF PTZPreset: a Name, a PTZPosition vector, a token attribute, and extra attributes.
 * The token is matched only when the attribute is unqualified; all other attributes go to AnyAttr.
 * Child elements other than Name and PTZPosition in the schema namespace are not stored, and
 * ReadXmlElement returns false for them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPreset in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPreset", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPreset : XmlContract
    {
        private string nameField;
        /// <summary>
        /// Null unless a PTZPosition element was read or a caller assigned it; reading builds a
        /// fresh PTZVector.
        /// </summary>
        private PTZVector pTZPositionField;
        private string tokenField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZVector PTZPosition
        {
            get { return this.pTZPositionField; }
            set { this.pTZPositionField = value; }
        }

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZPreset";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The token is written on every call, with no Specified flag or null check here,
            // before the extra attributes.
            writer.WriteAttributeString(null, "token", this.tokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A token attribute that has a namespace does not set tokenField; it is kept in
            // AnyAttr like any other unknown attribute.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Name comes before PTZPosition; there is no element array to write after them.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZPosition", this.pTZPositionField, "http://www.onvif.org/ver10/schema", "PTZVector");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "PTZPosition":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZPositionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
            }
            // With no element array, unknown children and foreign-namespace Name or PTZPosition
            // elements are answered with false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is trimmed, as this type has no element array.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
