/*
 * Maps the ONVIF schema Config element: a Name string and a qualified-name Type carried as
 * unqualified attributes, plus a single ItemList child called Parameters. Attributes go through
 * WriteXmlAttributes and ReadXmlAttribute, while child content goes through WriteXmlContent and
 * ReadXmlElement.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Config in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Config", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Config : XmlContract
    {
        private ItemList parametersField;
        private string nameField;
        private XmlQualifiedName typeField;

        [XmlElement(Order = 0)]
        public ItemList Parameters
        {
            get { return this.parametersField; }
            set { this.parametersField = value; }
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAttribute("Type")]
        public XmlQualifiedName Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        protected override string XmlTypeName => "Config";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
            // Type is an XmlQualifiedName, so the writer's QualifiedNameToString turns it into
            // text instead of it being written directly; reading reverses this with
            // ToQualifiedName.
            writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched, so a namespaced attribute that
            // happens to be called Name or Type is not taken and the method returns false for it.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.AttributeValue;
                        return true;
                    case "Type":
                        this.typeField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Parameters", this.parametersField, "http://www.onvif.org/ver10/schema", "ItemList");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Parameters is the only child recognised. Any other element, or a Parameters element
            // in a foreign namespace, leaves the field unchanged and returns false.
            switch (reader.LocalName)
            {
                case "Parameters":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.parametersField = reader.ReadElementObject(() => new ItemList());
                    return true;
            }
            return false;
        }
    }
}
