/*
 * Maps eight boolean capability flags, a nested SecurityCapabilitiesExtension and open lists of
 * unknown child elements and attributes between this object and XML. Attributes travel through
 * WriteXmlAttributes and ReadXmlAttribute, and child elements through WriteXmlContent and
 * ReadXmlElement. Reading matches each child by local name and then by namespace. Anything
 * unmatched is appended to anyField, and EndXmlRead hands both open arrays to Trim. Writing
 * follows the same Order sequence as the attributes on the properties, with the unknown elements
 * placed before Extension.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SecurityCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SecurityCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SecurityCapabilities : XmlContract
    {
        /// <summary>
        /// Plain bools cannot be absent, so an element missing from the input leaves its flag at
        /// false, and writing cannot tell that apart from an explicit false.
        /// </summary>
        private bool tLS11Field;
        private bool tLS12Field;
        private bool onboardKeyGenerationField;
        private bool accessPolicyConfigField;
        private bool x509TokenField;
        private bool sAMLTokenField;
        private bool kerberosTokenField;
        private bool rELTokenField;
        private SecurityCapabilitiesExtension extensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// The XML name contains a dot, which a C# identifier cannot, so the element name differs
        /// from the property name here and in the read and write switches.
        /// </summary>
        [XmlElement("TLS1.1", Order = 0)]
        public bool TLS11
        {
            get { return this.tLS11Field; }
            set { this.tLS11Field = value; }
        }

        [XmlElement("TLS1.2", Order = 1)]
        public bool TLS12
        {
            get { return this.tLS12Field; }
            set { this.tLS12Field = value; }
        }

        [XmlElement(Order = 2)]
        public bool OnboardKeyGeneration
        {
            get { return this.onboardKeyGenerationField; }
            set { this.onboardKeyGenerationField = value; }
        }

        [XmlElement(Order = 3)]
        public bool AccessPolicyConfig
        {
            get { return this.accessPolicyConfigField; }
            set { this.accessPolicyConfigField = value; }
        }

        /// <summary>
        /// "X.509Token" is the element name used on both read and write, not the property name
        /// X509Token.
        /// </summary>
        [XmlElement("X.509Token", Order = 4)]
        public bool X509Token
        {
            get { return this.x509TokenField; }
            set { this.x509TokenField = value; }
        }

        [XmlElement(Order = 5)]
        public bool SAMLToken
        {
            get { return this.sAMLTokenField; }
            set { this.sAMLTokenField = value; }
        }

        [XmlElement(Order = 6)]
        public bool KerberosToken
        {
            get { return this.kerberosTokenField; }
            set { this.kerberosTokenField = value; }
        }

        [XmlElement(Order = 7)]
        public bool RELToken
        {
            get { return this.rELTokenField; }
            set { this.rELTokenField = value; }
        }

        /// <summary>
        /// Order 8 puts the unknown elements after the flags and before Extension, and
        /// WriteXmlContent keeps that same sequence.
        /// </summary>
        [XmlAnyElement(Order = 8)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 9)]
        public SecurityCapabilitiesExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        /// <summary>
        /// Collects any attribute on this element. ReadXmlAttribute has no named attributes to
        /// match, so every incoming attribute ends up here.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SecurityCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended to anyAttrField, and the method reports it as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // WriteElementString is called for each flag regardless of its value, so all eight
            // elements are written even when every flag is false.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TLS1.1", writer.ToXml(this.tLS11Field));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TLS1.2", writer.ToXml(this.tLS12Field));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "OnboardKeyGeneration", writer.ToXml(this.onboardKeyGenerationField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AccessPolicyConfig", writer.ToXml(this.accessPolicyConfigField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "X.509Token", writer.ToXml(this.x509TokenField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SAMLToken", writer.ToXml(this.sAMLTokenField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "KerberosToken", writer.ToXml(this.kerberosTokenField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RELToken", writer.ToXml(this.rELTokenField));
            // Unknown elements are written here, between RELToken and Extension, to match their
            // Order values.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SecurityCapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching goes by local name first. The namespace test inside each case then decides
            // whether the element really belongs to this type.
            switch (reader.LocalName)
            {
                case "TLS1.1":
                    // A matching local name in a foreign namespace breaks out of the switch
                    // instead of returning. For example, a TLS1.1 element in another namespace
                    // lands in anyField rather than setting tLS11Field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tLS11Field = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "TLS1.2":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tLS12Field = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "OnboardKeyGeneration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.onboardKeyGenerationField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "AccessPolicyConfig":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.accessPolicyConfigField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "X.509Token":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.x509TokenField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SAMLToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sAMLTokenField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "KerberosToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.kerberosTokenField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "RELToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rELTokenField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda gives the reader a fresh SecurityCapabilitiesExtension to
                    // fill from the nested element.
                    this.extensionField = reader.ReadElementObject(() => new SecurityCapabilitiesExtension());
                    return true;
            }
            // Reached for unknown names and for known names in the wrong namespace. The element is
            // kept rather than rejected, so this method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after all attributes and children have been read and passes both open arrays, built
        /// up one Append at a time, to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
