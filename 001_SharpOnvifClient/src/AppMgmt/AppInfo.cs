/*
 * Describes an installed app and its licences as XML contracts with hand-written serialisation
 * over XmlContract. AppInfo writes its fixed elements, then repeated Licenses, Privileges and
 * InterfaceDescription entries, then any extra elements. It reads them back by local name alone,
 * appending each repeated entry to its array, and builds a LicenseInfo through ReadElementObject
 * for each Licenses element. Both classes keep unknown elements and all attributes in Any and
 * AnyAttr, and EndXmlRead passes the arrays filled by Append to Trim. LicenseInfo uses Specified
 * flags, so its optional dates are written only when set or read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AppMgmt
{
    /// <summary>
    /// AppInfo in http://www.onvif.org/ver10/appmgmt/wsdl. Its elements are unqualified, like the
    /// rest of this service's.
    /// </summary>
    [XmlType("AppInfo", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class AppInfo : XmlContract
    {
        private string appIDField;
        private string nameField;
        private string versionField;
        /// <summary>
        /// Each licence becomes its own Licenses element of XML type LicenseInfo. The array is null
        /// until it is set or until the first Licenses element is read.
        /// </summary>
        private LicenseInfo[] licensesField;
        private string[] privilegesField;
        /// <summary>
        /// A non-nullable DateTime with no Specified flag, so InstallationDate and LastUpdate are
        /// always written. An unset value writes DateTime.MinValue, as converted by writer.ToXml.
        /// </summary>
        private DateTime installationDateField;
        private DateTime lastUpdateField;
        /// <summary>
        /// Defaults to Active, the enum's first member, and is always written. So an AppInfo whose
        /// state was never set or read still sends the Active value.
        /// </summary>
        private AppState stateField;
        private string statusField;
        /// <summary>
        /// Always written; an unset value is false.
        /// </summary>
        private bool autostartField;
        private string websiteField;
        private string openSourceField;
        private string configurationField;
        /// <summary>
        /// Each entry is written as its own InterfaceDescription element holding a qualified name,
        /// through WriteElementQualifiedName, and is read back through ReadElementQualifiedName.
        /// </summary>
        private XmlQualifiedName[] interfaceDescriptionField;
        private XmlElement[] anyField;
        /// <summary>
        /// Holds every attribute found on the AppInfo element, since the class declares no named
        /// attributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get { return appIDField; }
            set { appIDField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string Version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        [XmlElement("Licenses", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public LicenseInfo[] Licenses
        {
            get { return licensesField; }
            set { licensesField = value; }
        }

        [XmlElement("Privileges", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public string[] Privileges
        {
            get { return privilegesField; }
            set { privilegesField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public DateTime InstallationDate
        {
            get { return installationDateField; }
            set { installationDateField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public DateTime LastUpdate
        {
            get { return lastUpdateField; }
            set { lastUpdateField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public AppState State
        {
            get { return stateField; }
            set { stateField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
        public string Status
        {
            get { return statusField; }
            set { statusField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
        public bool Autostart
        {
            get { return autostartField; }
            set { autostartField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Order = 10)]
        public string Website
        {
            get { return websiteField; }
            set { websiteField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Order = 11)]
        public string OpenSource
        {
            get { return openSourceField; }
            set { openSourceField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Order = 12)]
        public string Configuration
        {
            get { return configurationField; }
            set { configurationField = value; }
        }

        [XmlElement("InterfaceDescription", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
        public XmlQualifiedName[] InterfaceDescription
        {
            get { return interfaceDescriptionField; }
            set { interfaceDescriptionField = value; }
        }

        [XmlAnyElement(Order = 14)]
        public XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        protected override string XmlTypeName => "AppInfo";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/appmgmt/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written with a null namespace, which makes them unqualified as the Form
            // settings on the properties declare. The write order follows the Order values 0 to
            // 14, so a new element goes in its Order position here.
            writer.WriteElementString(null, "AppID", appIDField);
            writer.WriteElementString(null, "Name", nameField);
            writer.WriteElementString(null, "Version", versionField);
            // A null or empty array writes no Licenses elements at all; two licences give two
            // sibling Licenses elements.
            if (licensesField != null)
            {
                foreach (LicenseInfo license in licensesField)
                {
                    // Along with each licence, WriteElement receives the app management namespace
                    // and LicenseInfo as the type name for the nested object.
                    writer.WriteElement(null, "Licenses", license, "http://www.onvif.org/ver10/appmgmt/wsdl", "LicenseInfo");
                }
            }
            if (privilegesField != null)
            {
                foreach (string privilege in privilegesField)
                {
                    writer.WriteElementString(null, "Privileges", privilege);
                }
            }
            writer.WriteElementString(null, "InstallationDate", writer.ToXml(installationDateField));
            writer.WriteElementString(null, "LastUpdate", writer.ToXml(lastUpdateField));
            // The enum goes out through EnumXml.ToXml and comes back through EnumXml.ParseAppState
            // when read, so the two must agree on AppState's names.
            writer.WriteElementString(null, "State", EnumXml.ToXml(stateField));
            writer.WriteElementString(null, "Status", statusField);
            writer.WriteElementString(null, "Autostart", writer.ToXml(autostartField));
            writer.WriteElementString(null, "Website", websiteField);
            writer.WriteElementString(null, "OpenSource", openSourceField);
            writer.WriteElementString(null, "Configuration", configurationField);
            if (interfaceDescriptionField != null)
            {
                foreach (XmlQualifiedName description in interfaceDescriptionField)
                {
                    writer.WriteElementQualifiedName(null, "InterfaceDescription", description);
                }
            }
            writer.WriteAny(anyField);
        }

        /// <summary>
        /// There are no named attributes, so every attribute goes to anyAttrField and is always
        /// reported as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matches on local name only, never on namespace, so a known name in any namespace
            // fills that field. For example, an Autostart element in a foreign namespace still
            // sets autostartField, unlike X509Certificate, which checks the namespace first.
            switch (reader.LocalName)
            {
                case "AppID":
                    appIDField = reader.ReadElementText();
                    return true;
                case "Name":
                    nameField = reader.ReadElementText();
                    return true;
                case "Version":
                    versionField = reader.ReadElementText();
                    return true;
                case "Licenses":
                    // A new LicenseInfo is created for each Licenses element, filled by
                    // ReadElementObject and then appended; three Licenses elements yield three
                    // entries in the order they are read.
                    reader.Append(ref licensesField, reader.ReadElementObject(() => new LicenseInfo()));
                    return true;
                case "Privileges":
                    reader.Append(ref privilegesField, reader.ReadElementText());
                    return true;
                case "InstallationDate":
                    // The text is converted with reader.ToDateTime. These fields have no Specified
                    // flag, so a missing element leaves the default value instead of marking the
                    // date as absent.
                    installationDateField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "LastUpdate":
                    lastUpdateField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "State":
                    stateField = EnumXml.ParseAppState(reader.ReadElementText());
                    return true;
                case "Status":
                    statusField = reader.ReadElementText();
                    return true;
                case "Autostart":
                    autostartField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Website":
                    websiteField = reader.ReadElementText();
                    return true;
                case "OpenSource":
                    openSourceField = reader.ReadElementText();
                    return true;
                case "Configuration":
                    configurationField = reader.ReadElementText();
                    return true;
                case "InterfaceDescription":
                    reader.Append(ref interfaceDescriptionField, reader.ReadElementQualifiedName());
                    return true;
                // Any other local name is stored whole in anyField, so this method never returns
                // false.
                default:
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        /// <summary>
        /// Runs once after all content is read; every array filled by Append, including the three
        /// repeated-element arrays, is passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref licensesField);
            reader.Trim(ref privilegesField);
            reader.Trim(ref interfaceDescriptionField);
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }

    /// <summary>
    /// LicenseInfo in http://www.onvif.org/ver10/appmgmt/wsdl: a licence's name and validity.
    /// </summary>
    [XmlType("LicenseInfo", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class LicenseInfo : XmlContract
    {
        private string nameField;
        private DateTime validFromField;
        /// <summary>
        /// Set to true whenever ValidFrom is read and checked before writing, so a licence without
        /// a start date round-trips without one. A caller that sets ValidFrom must also set
        /// ValidFromSpecified, or the date is not written.
        /// </summary>
        private bool validFromFieldSpecified;
        private DateTime validUntilField;
        /// <summary>
        /// Plays the same role as validFromFieldSpecified, for ValidUntil.
        /// </summary>
        private bool validUntilFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public DateTime ValidFrom
        {
            get { return validFromField; }
            set { validFromField = value; }
        }

        [XmlIgnore]
        public bool ValidFromSpecified
        {
            get { return validFromFieldSpecified; }
            set { validFromFieldSpecified = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public DateTime ValidUntil
        {
            get { return validUntilField; }
            set { validUntilField = value; }
        }

        [XmlIgnore]
        public bool ValidUntilSpecified
        {
            get { return validUntilFieldSpecified; }
            set { validUntilFieldSpecified = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        protected override string XmlTypeName => "LicenseInfo";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/appmgmt/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "Name", nameField);
            // For example, if ValidFrom is set to a date but ValidFromSpecified stays false, only
            // Name and any extra elements are written; setting the flag adds the ValidFrom
            // element.
            if (validFromFieldSpecified)
            {
                writer.WriteElementString(null, "ValidFrom", writer.ToXml(validFromField));
            }
            if (validUntilFieldSpecified)
            {
                writer.WriteElementString(null, "ValidUntil", writer.ToXml(validUntilField));
            }
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // As in AppInfo, matching ignores the namespace; unrecognised names go to anyField, so
            // the method always returns true.
            switch (reader.LocalName)
            {
                case "Name":
                    nameField = reader.ReadElementText();
                    return true;
                case "ValidFrom":
                    validFromField = reader.ToDateTime(reader.ReadElementText());
                    // Reading the element sets the flag as well, so a date read from XML is
                    // written again when the object is serialised.
                    validFromFieldSpecified = true;
                    return true;
                case "ValidUntil":
                    validUntilField = reader.ToDateTime(reader.ReadElementText());
                    validUntilFieldSpecified = true;
                    return true;
                default:
                    reader.Append(ref anyField, reader.ReadAnyElement());
                    return true;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
