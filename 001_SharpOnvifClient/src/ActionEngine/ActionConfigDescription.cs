/*
 * Maps the action engine's ActionConfigDescription schema type onto an XmlContract. While reading
 * XML, the serializer calls the attribute and element hooks below, which fill the three fields,
 * and then calls EndXmlRead once to finish the attribute array. Writing uses the same fields in
 * the other direction, with attributes written before content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.ActionEngine
{
    /// <summary>
    /// ActionConfigDescription in http://www.onvif.org/ver10/actionengine/wsdl.
    /// </summary>
    [XmlType("ActionConfigDescription", Namespace = "http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionConfigDescription : XmlContract
    {
        /// <summary>
        /// Filled only from a ParameterDescription child in the action engine namespace; a child
        /// with that local name in any other namespace is not taken.
        /// </summary>
        private ItemListDescription parameterDescriptionField;
        /// <summary>
        /// Read into a qualified name through the reader, and turned back into text through the
        /// writer when written.
        /// </summary>
        private XmlQualifiedName nameField;
        /// <summary>
        /// Collects every attribute other than the unqualified Name attribute, one Append per
        /// attribute; the field starts null.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ItemListDescription ParameterDescription
        {
            get { return this.parameterDescriptionField; }
            set { this.parameterDescriptionField = value; }
        }

        [XmlAttribute("Name")]
        public XmlQualifiedName Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ActionConfigDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/actionengine/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Name is written with no namespace, which matches the unqualified name that
            // ReadXmlAttribute checks for; the catch-all attributes follow it.
            writer.WriteAttributeString(null, "Name", writer.QualifiedNameToString(this.nameField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A namespaced attribute called Name is not this Name, so it falls through to the
            // catch-all below.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Name":
                        this.nameField = reader.ToQualifiedName(reader.AttributeValue);
                        return true;
                }
            }
            // Every attribute not matched above is kept here, so this hook takes all attributes
            // and never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The last two arguments name the child's schema type, ItemListDescription in the
            // schema namespace, which is not the action engine namespace that the element itself
            // uses.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ParameterDescription", this.parameterDescriptionField, "http://www.onvif.org/ver10/schema", "ItemListDescription");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ParameterDescription":
                    // A ParameterDescription in another namespace breaks out of the switch and is
                    // reported as not taken.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/actionengine/wsdl")
                    {
                        break;
                    }
                    this.parameterDescriptionField = reader.ReadElementObject(() => new ItemListDescription());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once, after the last attribute, so Trim gets the array that Append built only
            // when no more attributes can be added to it.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
