/*
 * Describes one element item of an item list through two unqualified attributes, Name and a
 * qualified Type, and has no child content of its own. Writing converts the type with
 * QualifiedNameToString, and reading turns the attribute text back with ToQualifiedName.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ItemListDescriptionElementItemDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ItemListDescriptionElementItemDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemListDescriptionElementItemDescription : XmlContract
    {
        private string nameField;
        /// <summary>
        /// Held as an XmlQualifiedName so the namespace and local name stay separate; conversion to
        /// and from attribute text happens only in the two attribute overrides.
        /// </summary>
        private XmlQualifiedName typeField;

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

        protected override string XmlTypeName => "ItemListDescriptionElementItemDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Name", this.nameField);
            // The qualified name has to be turned into text before it can be written as an
            // attribute value.
            writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched; a Name or Type attribute in some
            // namespace reaches return false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.AttributeValue;
                        return true;
                    case "Type":
                        // The attribute text is parsed by ToQualifiedName rather than stored as a
                        // string.
                        this.typeField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                }
            }
            return false;
        }
    }
}
