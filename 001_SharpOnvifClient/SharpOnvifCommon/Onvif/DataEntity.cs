/*
 * Maps the ONVIF DataEntity type in the pacs namespace rather than the general schema namespace.
 * It carries only a token attribute and overrides no element handling.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DataEntity in http://www.onvif.org/ver10/pacs.
    /// </summary>
    [XmlType("DataEntity", Namespace = "http://www.onvif.org/ver10/pacs")]
    public class DataEntity : XmlContract
    {
        private string tokenField;

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        protected override string XmlTypeName => "DataEntity";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/pacs";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "token", this.tokenField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // token is matched only when it has no namespace. Any other attribute, or a namespaced
            // token, returns false, since this type keeps no array for extra attributes.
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
    }
}
