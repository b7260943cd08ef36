/*
 * Holds the parameters of a request to create a self-signed certificate and converts them to and
 * from XML in the advanced security namespace. Callers fill it through the eight-argument
 * constructor or through the properties. WriteXmlContent then writes the fields as child elements
 * in the order given by the XmlElement Order values, 0 through 7. ReadXmlElement fills the same
 * fields back, one child element at a time. Each of the two dates is paired with a Specified flag
 * that decides whether the date is written, and the Extension array is built up element by element
 * while reading and passed to Trim in EndXmlRead.
 */
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("CreateSelfSignedCertificate", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateSelfSignedCertificateRequest : XmlContract
    {
        /// <summary>
        /// Every element this class writes or accepts must be in this namespace, which is the same
        /// string used in the XmlRoot attribute.
        /// </summary>
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string x509VersionField;

        private DistinguishedName subjectField;

        private string keyIDField;

        private string aliasField;

        /// <summary>
        /// A DateTime cannot be null, so notValidBeforeFieldSpecified records whether this value
        /// counts; when that flag is false the date is left out of the written XML even though the
        /// field still holds a value.
        /// </summary>
        private System.DateTime notValidBeforeField;

        private bool notValidBeforeFieldSpecified;

        private System.DateTime notValidAfterField;

        private bool notValidAfterFieldSpecified;

        private AlgorithmIdentifier signatureAlgorithmField;

        private X509v3Extension[] extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "positiveInteger")]
        public string X509Version
        {
            get
            {
                return this.x509VersionField;
            }
            set
            {
                this.x509VersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public DistinguishedName Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 2, DataType = "NCName")]
        public string KeyID
        {
            get
            {
                return this.keyIDField;
            }
            set
            {
                this.keyIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string Alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public System.DateTime notValidBefore
        {
            get
            {
                return this.notValidBeforeField;
            }
            // Assigning the date here does not change notValidBeforeSpecified, so a caller who
            // used the parameterless constructor must also set that flag to true, or
            // WriteXmlContent skips the date.
            set
            {
                this.notValidBeforeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool notValidBeforeSpecified
        {
            get
            {
                return this.notValidBeforeFieldSpecified;
            }
            set
            {
                this.notValidBeforeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public System.DateTime notValidAfter
        {
            get
            {
                return this.notValidAfterField;
            }
            // Like notValidBefore, setting this date leaves notValidAfterSpecified untouched, and
            // the date is written only once that flag is true.
            set
            {
                this.notValidAfterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool notValidAfterSpecified
        {
            get
            {
                return this.notValidAfterFieldSpecified;
            }
            set
            {
                this.notValidAfterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 6)]
        public AlgorithmIdentifier SignatureAlgorithm
        {
            get
            {
                return this.signatureAlgorithmField;
            }
            set
            {
                this.signatureAlgorithmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Extension", Order = 7)]
        public X509v3Extension[] Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }
        /// <summary>
        /// Both Specified flags start false here, so a request built this way writes no validity
        /// dates until the flags are set.
        /// </summary>
        public CreateSelfSignedCertificateRequest()
        {
        }

        /// <summary>
        /// Both dates are marked as specified, so every request built with this constructor writes
        /// notValidBefore and notValidAfter, even when a default DateTime is passed in.
        /// </summary>
        public CreateSelfSignedCertificateRequest(string x509Version, DistinguishedName subject, string keyID, string alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier signatureAlgorithm, X509v3Extension[] extension)
        {
            x509VersionField = x509Version;
            subjectField = subject;
            keyIDField = keyID;
            aliasField = alias;
            notValidBeforeField = notValidBefore;
            notValidBeforeFieldSpecified = true;
            notValidAfterField = notValidAfter;
            notValidAfterFieldSpecified = true;
            signatureAlgorithmField = signatureAlgorithm;
            extensionField = extension;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written in the sequence of their Order values: X509Version, Subject,
            // KeyID, Alias, the optional dates, SignatureAlgorithm, then the extensions.
            // Reordering these calls would make the output disagree with the declared Order
            // values.
            writer.WriteElementString(AdvancedSecurityNamespace, "X509Version", x509VersionField);
            // The last two arguments give the namespace and the type name, DistinguishedName, that
            // go with the Subject object.
            writer.WriteElement(AdvancedSecurityNamespace, "Subject", subjectField, AdvancedSecurityNamespace, "DistinguishedName");
            writer.WriteElementString(AdvancedSecurityNamespace, "KeyID", keyIDField);
            writer.WriteElementString(AdvancedSecurityNamespace, "Alias", aliasField);
            // Each date is written only when its flag is set, and writer.ToXml turns the DateTime
            // into the element's text.
            if (notValidBeforeFieldSpecified)
            {
                writer.WriteElementString(AdvancedSecurityNamespace, "notValidBefore", writer.ToXml(notValidBeforeField));
            }
            if (notValidAfterFieldSpecified)
            {
                writer.WriteElementString(AdvancedSecurityNamespace, "notValidAfter", writer.ToXml(notValidAfterField));
            }
            writer.WriteElement(AdvancedSecurityNamespace, "SignatureAlgorithm", signatureAlgorithmField, AdvancedSecurityNamespace, "AlgorithmIdentifier");
            // A null array writes no Extension element. An array of three items writes three
            // sibling Extension elements, one per item, with no wrapping element around them.
            if (extensionField != null)
            {
                for (int i_extensionField = 0; i_extensionField < extensionField.Length; i_extensionField++)
                {
                    writer.WriteElement(AdvancedSecurityNamespace, "Extension", extensionField[i_extensionField], AdvancedSecurityNamespace, "X509v3Extension");
                }
            }
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The element is matched by local name first and then by namespace. A known name in
            // any other namespace falls out of the switch and ends in false, just as an unknown
            // name does.
            switch (reader.LocalName)
            {
                case "X509Version":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // A repeated X509Version element overwrites the earlier value, so the last
                        // one read wins; the same holds for the other single-valued fields.
                        x509VersionField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "Subject":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // The lambda gives the reader a fresh DistinguishedName to fill from the
                        // nested element.
                        subjectField = reader.ReadElementObject(() => new DistinguishedName());
                        return true;
                    }
                    break;

                case "KeyID":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        keyIDField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "Alias":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        aliasField = reader.ReadElementText();
                        return true;
                    }
                    break;

                case "notValidBefore":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // Reading a date also sets its Specified flag, so a request read from XML
                        // writes that date back out. If the XML has no such element, the flag
                        // keeps its prior value.
                        notValidBeforeField = reader.ToDateTime(reader.ReadElementText());
                        notValidBeforeFieldSpecified = true;
                        return true;
                    }
                    break;

                case "notValidAfter":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        notValidAfterField = reader.ToDateTime(reader.ReadElementText());
                        notValidAfterFieldSpecified = true;
                        return true;
                    }
                    break;

                case "SignatureAlgorithm":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        signatureAlgorithmField = reader.ReadElementObject(() => new AlgorithmIdentifier());
                        return true;
                    }
                    break;

                case "Extension":
                    if (reader.NamespaceUri == AdvancedSecurityNamespace)
                    {
                        // Each Extension element is appended in document order, so two Extension
                        // elements produce an array of two. Append is never called when no
                        // Extension element appears.
                        reader.Append(ref extensionField, reader.ReadElementObject(() => new X509v3Extension()));
                        return true;
                    }
                    break;

                default:
                    break;
            }
            // Returning false signals that this method read nothing from the current element.
            return false;
        }

        /// <inheritdoc/>
        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs after the child elements have been read, and Trim is applied to
            // extensionField, the only array that Append grows in this class.
            reader.Trim(ref extensionField);
        }
    }
}
