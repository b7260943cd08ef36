/*
 * Maps a name and value pair from the ONVIF pacs namespace, carried entirely in two unqualified
 * attributes, Name and Value, with no child content. The class name differs from its XML type
 * name, Attribute. Writing calls WriteAttributeString for both attributes with a null namespace.
 * Reading fills each field from the attribute with the same local name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Attribute in http://www.onvif.org/ver10/pacs.
    /// </summary>
    [XmlType("Attribute", Namespace = "http://www.onvif.org/ver10/pacs")]
    public class OnvifAttribute : XmlContract
    {
        private string nameField;
        private string valueField;

        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAttribute("Value")]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        protected override string XmlTypeName => "Attribute";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/pacs";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
            writer.WriteAttributeString(null, "Value", this.valueField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // An attribute that has any namespace is not matched, even when its local name is Name
            // or Value.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.AttributeValue;
                        return true;
                    case "Value":
                        this.valueField = reader.AttributeValue;
                        return true;
                }
            }
            // This class has no catch-all array to hold other attributes, so they are reported as
            // unhandled by returning false.
            return false;
        }
    }
}
