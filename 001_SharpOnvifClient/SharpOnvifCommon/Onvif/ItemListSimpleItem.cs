/*
 * Represents one simple item of an item list as two unqualified string attributes, Name and Value,
 * with no child content. Both attributes are read and written as plain text with no conversion. An
 * attribute that carries a namespace is not recognised.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ItemListSimpleItem in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ItemListSimpleItem", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemListSimpleItem : XmlContract
    {
        private string nameField;
        /// <summary>
        /// The value is stored as raw attribute text; no parsing is done here.
        /// </summary>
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

        protected override string XmlTypeName => "ItemListSimpleItem";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
            writer.WriteAttributeString(null, "Value", this.valueField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only namespace-free attributes are matched; a Value attribute in a namespace reaches
            // return false and is not stored.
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
            return false;
        }
    }
}
