/*
 * Maps the ONVIF CertificateInformation element, which carries issuer, subject, key usages, key
 * length, version, serial number, signature algorithm and validity period. CertificateID travels
 * as an unqualified attribute, and every other attribute is kept in AnyAttr. ReadXmlElement
 * returns false for child elements outside the known set. KeyLength is an int and cannot be null,
 * so a separate Specified flag records whether it is present: reading sets the flag, and writing
 * emits KeyLength only when the flag is set. EndXmlRead passes the attribute array to Trim once
 * reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CertificateInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CertificateInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CertificateInformation : XmlContract
    {
        private string issuerDNField;
        private string subjectDNField;
        /// <summary>
        /// KeyUsage and ExtendedKeyUsage share the CertificateUsage type, each carrying text and a
        /// Critical flag.
        /// </summary>
        private CertificateUsage keyUsageField;
        private CertificateUsage extendedKeyUsageField;
        /// <summary>
        /// Defaults to 0, which cannot be told apart from an explicit 0 without
        /// keyLengthFieldSpecified.
        /// </summary>
        private int keyLengthField;
        /// <summary>
        /// True only after a KeyLength element has been read or the flag property has been set.
        /// Assigning KeyLength alone leaves it false, so a value set that way is not written.
        /// </summary>
        private bool keyLengthFieldSpecified;
        private string versionField;
        private string serialNumField;
        private string signatureAlgorithmField;
        private DateTimeRange validityField;
        private CertificateInformationExtension extensionField;
        private string certificateIDField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string IssuerDN
        {
            get { return this.issuerDNField; }
            set { this.issuerDNField = value; }
        }

        [XmlElement(Order = 1)]
        public string SubjectDN
        {
            get { return this.subjectDNField; }
            set { this.subjectDNField = value; }
        }

        [XmlElement(Order = 2)]
        public CertificateUsage KeyUsage
        {
            get { return this.keyUsageField; }
            set { this.keyUsageField = value; }
        }

        [XmlElement(Order = 3)]
        public CertificateUsage ExtendedKeyUsage
        {
            get { return this.extendedKeyUsageField; }
            set { this.extendedKeyUsageField = value; }
        }

        [XmlElement(Order = 4)]
        public int KeyLength
        {
            get { return this.keyLengthField; }
            set { this.keyLengthField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML itself; it only controls whether KeyLength is
        /// emitted.
        /// </summary>
        [XmlIgnore]
        public bool KeyLengthSpecified
        {
            get { return this.keyLengthFieldSpecified; }
            set { this.keyLengthFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public string Version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        [XmlElement(Order = 6)]
        public string SerialNum
        {
            get { return this.serialNumField; }
            set { this.serialNumField = value; }
        }

        [XmlElement(Order = 7)]
        public string SignatureAlgorithm
        {
            get { return this.signatureAlgorithmField; }
            set { this.signatureAlgorithmField = value; }
        }

        [XmlElement(Order = 8)]
        public DateTimeRange Validity
        {
            get { return this.validityField; }
            set { this.validityField = value; }
        }

        [XmlElement(Order = 9)]
        public CertificateInformationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        /// <summary>
        /// Serialised as an attribute rather than a child element, unlike the CertificateID of
        /// Certificate and CertificateStatus.
        /// </summary>
        [XmlAttribute("CertificateID")]
        public string CertificateID
        {
            get { return this.certificateIDField; }
            set { this.certificateIDField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "CertificateInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes CertificateID with a null namespace, matching the empty-namespace check in
        /// ReadXmlAttribute, and then any extra attributes held in AnyAttr.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "CertificateID", this.certificateIDField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only an attribute with no namespace can be CertificateID. A namespaced attribute of
            // that name, or any other unqualified attribute, bypasses or leaves the switch and
            // reaches the append below.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "CertificateID":
                        this.certificateIDField = reader.AttributeValue;
                        return true;
                }
            }
            // Every attribute not claimed above is stored, so this method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Writes children in their Order sequence, from IssuerDN at 0 through Extension at 9, with
        /// KeyLength at position 4 only when flagged.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IssuerDN", this.issuerDNField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SubjectDN", this.subjectDNField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "KeyUsage", this.keyUsageField, "http://www.onvif.org/ver10/schema", "CertificateUsage");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ExtendedKeyUsage", this.extendedKeyUsageField, "http://www.onvif.org/ver10/schema", "CertificateUsage");
            // For example, after reading <KeyLength>2048</KeyLength> the field is 2048 and the
            // flag is true, so 2048 is written back. With no such element the field stays 0 and
            // the flag false, so nothing is written.
            if (this.keyLengthFieldSpecified)
            {
                // ToXml turns the int into its text form before WriteElementString.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "KeyLength", writer.ToXml(this.keyLengthField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Version", this.versionField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SerialNum", this.serialNumField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SignatureAlgorithm", this.signatureAlgorithmField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Validity", this.validityField, "http://www.onvif.org/ver10/schema", "DateTimeRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "CertificateInformationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IssuerDN":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.issuerDNField = reader.ReadElementText();
                    return true;
                case "SubjectDN":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.subjectDNField = reader.ReadElementText();
                    return true;
                case "KeyUsage":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated single-valued elements overwrite each other: a second KeyUsage
                    // replaces the first.
                    this.keyUsageField = reader.ReadElementObject(() => new CertificateUsage());
                    return true;
                case "ExtendedKeyUsage":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extendedKeyUsageField = reader.ReadElementObject(() => new CertificateUsage());
                    return true;
                case "KeyLength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.keyLengthField = reader.ToInt32(reader.ReadElementText());
                    // Setting the flag after the conversion ties it to a value that was actually
                    // read.
                    this.keyLengthFieldSpecified = true;
                    return true;
                case "Version":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.versionField = reader.ReadElementText();
                    return true;
                case "SerialNum":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.serialNumField = reader.ReadElementText();
                    return true;
                case "SignatureAlgorithm":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.signatureAlgorithmField = reader.ReadElementText();
                    return true;
                case "Validity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.validityField = reader.ReadElementObject(() => new DateTimeRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new CertificateInformationExtension());
                    return true;
            }
            // Reached for unknown names and for known names in another namespace, because this
            // type has no element catch-all.
            return false;
        }

        /// <summary>
        /// Only the attribute array needs trimming, since AnyAttr is the one repeating member here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
