/*
 * Maps the ONVIF RemoteUser type: a user name, a password and a derived-password switch, plus
 * open-ended extension elements and attributes. The named children are written in schema order,
 * before the Any elements. On read, Username, Password and UseDerivedPassword in the ONVIF
 * namespace are taken by name. Every other element, including a known name in a foreign namespace,
 * is appended to Any. All attributes land in AnyAttr, both read hooks always return true, and
 * EndXmlRead passes both arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RemoteUser in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RemoteUser", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RemoteUser : XmlContract
    {
        private string usernameField;
        private string passwordField;
        /// <summary>
        /// A plain bool with no Specified flag, so it is written on every call, as false when never
        /// set.
        /// </summary>
        private bool useDerivedPasswordField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Username
        {
            get { return this.usernameField; }
            set { this.usernameField = value; }
        }

        [XmlElement(Order = 1)]
        public string Password
        {
            get { return this.passwordField; }
            set { this.passwordField = value; }
        }

        [XmlElement(Order = 2)]
        public bool UseDerivedPassword
        {
            get { return this.useDerivedPasswordField; }
            set { this.useDerivedPasswordField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "RemoteUser";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// The type declares no named attributes, so every attribute goes to AnyAttr.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Username", this.usernameField);
            // The password is written as plain element text, exactly as held in passwordField.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Password", this.passwordField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "UseDerivedPassword", writer.ToXml(this.useDerivedPasswordField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Username":
                    // A Username in another namespace breaks to the Append below, so it is kept in
                    // Any rather than dropped or rejected.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.usernameField = reader.ReadElementText();
                    return true;
                case "Password":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.passwordField = reader.ReadElementText();
                    return true;
                case "UseDerivedPassword":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Text is converted with the reader's ToBoolean; the field changes only if
                    // that call returns.
                    this.useDerivedPasswordField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Reached for unknown names and for known names in other namespaces; returning true
            // marks each such element as consumed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
