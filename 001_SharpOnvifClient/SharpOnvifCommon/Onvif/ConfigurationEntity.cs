/*
 * Maps the ONVIF schema ConfigurationEntity: a Name and an integer UseCount as child elements,
 * plus a token attribute. Attributes and elements are handled by separate override pairs. UseCount
 * passes through the writer's ToXml and the reader's ToInt32 to convert between int and text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ConfigurationEntity in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ConfigurationEntity", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ConfigurationEntity : XmlContract
    {
        private string nameField;
        private int useCountField;
        private string tokenField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public int UseCount
        {
            get { return this.useCountField; }
            set { this.useCountField = value; }
        }

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        protected override string XmlTypeName => "ConfigurationEntity";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// token is written with no namespace, matching the read side, which accepts token only
        /// when its namespace is empty.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "token", this.tokenField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            // UseCount is an int, so it is always written, including a value of 0 on a new object;
            // there is no Specified flag to suppress it.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "UseCount", writer.ToXml(this.useCountField));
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
                case "UseCount":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text goes through ToInt32. If no UseCount element is present,
                    // the field keeps whatever it held, which is 0 on a new object, so absence is
                    // not signalled.
                    this.useCountField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
