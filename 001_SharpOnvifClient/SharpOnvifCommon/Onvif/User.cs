/*
 * Carries an account's username, password and access level, an optional extension, and any extra
 * attributes. Writing emits the four elements in Order sequence with UserLevel as enum text, and
 * puts extra attributes on the element itself. Reading dispatches on name and namespace, keeps
 * unknown attributes in AnyAttr and hands that array to Trim in EndXmlRead. Unknown child elements
 * are not kept.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// User in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("User", Namespace = "http://www.onvif.org/ver10/schema")]
    public class User : XmlContract
    {
        private string usernameField;
        /// <summary>
        /// The password is read and written as plain element text, like Username, and this type
        /// does not transform it.
        /// </summary>
        private string passwordField;
        /// <summary>
        /// UserLevel is a value type, so it is always written. An unset field is Administrator, the
        /// first UserLevel member, so a User built without setting UserLevel serializes with the
        /// Administrator level.
        /// </summary>
        private UserLevel userLevelField;
        private UserExtension extensionField;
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
        public UserLevel UserLevel
        {
            get { return this.userLevelField; }
            set { this.userLevelField = value; }
        }

        [XmlElement(Order = 3)]
        public UserExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "User";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Username", this.usernameField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Password", this.passwordField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "UserLevel", EnumXml.ToXml(this.userLevelField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "UserExtension");
        }

        /// <summary>
        /// Returns false for any unlisted name and for a listed name in another namespace, so such
        /// elements are not read here. A repeated known element replaces the earlier value.
        /// UserLevel text goes through EnumXml.ParseUserLevel.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Username":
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
                case "UserLevel":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.userLevelField = EnumXml.ParseUserLevel(reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Builds a fresh UserExtension, which takes every child element of Extension
                    // into its own Any list.
                    this.extensionField = reader.ReadElementObject(() => new UserExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
