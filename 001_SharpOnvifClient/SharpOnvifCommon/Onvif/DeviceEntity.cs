/*
 * Carries only the token attribute, which derived types such as DigitalInput share. It writes
 * token with no namespace and, on read, claims only an unqualified attribute named token. Any
 * other attribute returns false, which lets a derived type try it next.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DeviceEntity in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DeviceEntity", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DeviceEntity : XmlContract
    {
        private string tokenField;

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        protected override string XmlTypeName => "DeviceEntity";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The token is written with a null namespace, matching the unqualified form that
            // ReadXmlAttribute accepts.
            writer.WriteAttributeString(null, "token", this.tokenField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A token attribute that carries a namespace is not taken as the token; it falls
            // through to return false.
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
