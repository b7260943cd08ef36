/*
 * Maps an ONVIF Scope, a scope definition enum plus a scope item string, to and from XML. ScopeDef
 * is converted through EnumXml in both directions, while ScopeItem travels as raw element text.
 * Writing follows the property Order, and reading accepts the two children in either order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Scope in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Scope", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifScope : XmlContract
    {
        private ScopeDefinition scopeDefField;
        private string scopeItemField;

        [XmlElement(Order = 0)]
        public ScopeDefinition ScopeDef
        {
            get { return this.scopeDefField; }
            set { this.scopeDefField = value; }
        }

        [XmlElement(Order = 1)]
        public string ScopeItem
        {
            get { return this.scopeItemField; }
            set { this.scopeItemField = value; }
        }

        protected override string XmlTypeName => "Scope";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // ScopeDef is written every time because the enum field has no unset state; a Scope
            // that was never assigned one writes the enum's default.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ScopeDef", EnumXml.ToXml(this.scopeDefField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ScopeItem", this.scopeItemField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ScopeDef":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Parsing goes through EnumXml.ParseScopeDefinition. Only children in the
                    // ONVIF schema namespace reach it; others fall through to return false.
                    this.scopeDefField = EnumXml.ParseScopeDefinition(reader.ReadElementText());
                    return true;
                case "ScopeItem":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Stored as raw text; a repeated ScopeItem overwrites the earlier value.
                    this.scopeItemField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
