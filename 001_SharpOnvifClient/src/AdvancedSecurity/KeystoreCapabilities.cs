/*
 * Models keystore capability data in the ONVIF advanced security namespace and converts it to and
 * from XML through the XmlContract overrides at the end of the class. Most of the data travels as
 * attributes: WriteXmlAttributes emits them, and ReadXmlAttribute fills the properties one
 * attribute per call. SignatureAlgorithms and anyElement travel as child elements through
 * WriteXmlContent and ReadXmlElement. Each boolean is paired with a Specified flag that decides
 * whether it is written and is set when it is read. EndXmlRead passes the two arrays filled by
 * Append during reading to Trim.
 */
#pragma warning disable CS1591

using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// The System.Xml.Serialization attributes on the class and its members describe the same XML
    /// names, namespaces and shapes that the override methods below write and read by hand, so a
    /// renamed attribute must be changed in both places.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeystoreCapabilities : XmlContract {
        
        /// <summary>
        /// ReadXmlElement fills this one element at a time, so it can hold several
        /// SignatureAlgorithms children in document order. When it is null, either nothing was read
        /// or nothing was set, and WriteXmlContent then writes no SignatureAlgorithms element.
        /// </summary>
        private AlgorithmIdentifier[] signatureAlgorithmsField;
        
        private KeystoreCapabilitiesAnyElement anyElementField;
        
        /// <summary>
        /// The three maximum counts are kept as raw attribute text even though the schema type is
        /// positiveInteger. This code neither parses nor range-checks them, so a value such as "0"
        /// passes through unchanged in both directions.
        /// </summary>
        private string maximumNumberOfKeysField;
        
        private string maximumNumberOfCertificatesField;
        
        private string maximumNumberOfCertificationPathsField;
        
        /// <summary>
        /// A bool cannot be null, so each bool below has a ...Specified partner that records
        /// whether the attribute exists. For example, with SetCertPath false and
        /// setCertPathFieldSpecified false, nothing is written. With the flag true, the attribute
        /// is written even though its value is false.
        /// </summary>
        private bool setCertPathField;
        private bool setCertPathFieldSpecified;
        private bool rSAKeyPairGenerationField;
        private bool rSAKeyPairGenerationFieldSpecified;
        private bool eCCKeyPairGenerationField;
        private bool eCCKeyPairGenerationFieldSpecified;
        
        /// <summary>
        /// The string arrays hold XML list attributes. On write, JoinList makes one attribute value
        /// from the items; on read, SplitList rebuilds the array from that value.
        /// </summary>
        private string[] keyPairGenerationField;
        
        private string[] rSAKeyLengthsField;
        
        private string[] ellipticCurvesField;
        private bool pKCS10ExternalCertificationWithRSAField;
        private bool pKCS10ExternalCertificationWithRSAFieldSpecified;
        private bool pKCS10Field;
        private bool pKCS10FieldSpecified;
        private bool selfSignedCertificateCreationWithRSAField;
        private bool selfSignedCertificateCreationWithRSAFieldSpecified;
        private bool selfSignedCertificateCreationField;
        private bool selfSignedCertificateCreationFieldSpecified;
        
        /// <summary>
        /// This list differs from the others because its items are parsed to int on read and turned
        /// back into text item by item on write.
        /// </summary>
        private int[] x509VersionsField;
        
        /// <summary>
        /// This count and the two at MaximumNumberOfCRLs and
        /// MaximumNumberOfCertificationPathValidationPolicies are nonNegativeInteger in the schema,
        /// but they are stored as unparsed text like the positiveInteger counts above.
        /// </summary>
        private string maximumNumberOfPassphrasesField;
        private bool pKCS8RSAKeyPairUploadField;
        private bool pKCS8RSAKeyPairUploadFieldSpecified;
        private bool pKCS8Field;
        private bool pKCS8FieldSpecified;
        private bool pKCS12CertificateWithRSAPrivateKeyUploadField;
        private bool pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified;
        private bool pKCS12Field;
        private bool pKCS12FieldSpecified;
        
        private string[] passwordBasedEncryptionAlgorithmsField;
        
        private string[] passwordBasedMACAlgorithmsField;
        
        private string maximumNumberOfCRLsField;
        
        private string maximumNumberOfCertificationPathValidationPoliciesField;
        private bool enforceTLSWebClientAuthExtKeyUsageField;
        private bool enforceTLSWebClientAuthExtKeyUsageFieldSpecified;
        private bool noPrivateKeySharingField;
        private bool noPrivateKeySharingFieldSpecified;
        
        /// <summary>
        /// Receives every attribute that ReadXmlAttribute does not match by name with an empty
        /// namespace. WriteXmlAttributes writes it again after all known attributes, so attributes
        /// this class does not model are kept rather than lost.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// Order=0 places these elements before anyElement, which has Order=1. This matches the
        /// order in which WriteXmlContent writes them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SignatureAlgorithms", Order=0)]
        public AlgorithmIdentifier[] SignatureAlgorithms {
            get {
                return this.signatureAlgorithmsField;
            }
            set {
                this.signatureAlgorithmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KeystoreCapabilitiesAnyElement anyElement {
            get {
                return this.anyElementField;
            }
            set {
                this.anyElementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfKeys {
            get {
                return this.maximumNumberOfKeysField;
            }
            set {
                this.maximumNumberOfKeysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfCertificates {
            get {
                return this.maximumNumberOfCertificatesField;
            }
            set {
                this.maximumNumberOfCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfCertificationPaths {
            get {
                return this.maximumNumberOfCertificationPathsField;
            }
            set {
                this.maximumNumberOfCertificationPathsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SetCertPath {
            get {
                return this.setCertPathField;
            }
            set {
                this.setCertPathField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Its only role is to decide whether
        /// SetCertPath is written, and ReadXmlAttribute sets it to true when SetCertPath is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetCertPathSpecified {
            get {
                return this.setCertPathFieldSpecified;
            }
            set {
                this.setCertPathFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RSAKeyPairGeneration {
            get {
                return this.rSAKeyPairGenerationField;
            }
            set {
                this.rSAKeyPairGenerationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RSAKeyPairGenerationSpecified {
            get {
                return this.rSAKeyPairGenerationFieldSpecified;
            }
            set {
                this.rSAKeyPairGenerationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ECCKeyPairGeneration {
            get {
                return this.eCCKeyPairGenerationField;
            }
            set {
                this.eCCKeyPairGenerationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ECCKeyPairGenerationSpecified {
            get {
                return this.eCCKeyPairGenerationFieldSpecified;
            }
            set {
                this.eCCKeyPairGenerationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] KeyPairGeneration {
            get {
                return this.keyPairGenerationField;
            }
            set {
                this.keyPairGenerationField = value;
            }
        }
        
        /// <summary>
        /// The items are declared nonNegativeInteger but stay strings. ReadXmlAttribute stores the
        /// SplitList output as it is, without converting it to numbers.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string[] RSAKeyLengths {
            get {
                return this.rSAKeyLengthsField;
            }
            set {
                this.rSAKeyLengthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] EllipticCurves {
            get {
                return this.ellipticCurvesField;
            }
            set {
                this.ellipticCurvesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS10ExternalCertificationWithRSA {
            get {
                return this.pKCS10ExternalCertificationWithRSAField;
            }
            set {
                this.pKCS10ExternalCertificationWithRSAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS10ExternalCertificationWithRSASpecified {
            get {
                return this.pKCS10ExternalCertificationWithRSAFieldSpecified;
            }
            set {
                this.pKCS10ExternalCertificationWithRSAFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS10 {
            get {
                return this.pKCS10Field;
            }
            set {
                this.pKCS10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS10Specified {
            get {
                return this.pKCS10FieldSpecified;
            }
            set {
                this.pKCS10FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SelfSignedCertificateCreationWithRSA {
            get {
                return this.selfSignedCertificateCreationWithRSAField;
            }
            set {
                this.selfSignedCertificateCreationWithRSAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelfSignedCertificateCreationWithRSASpecified {
            get {
                return this.selfSignedCertificateCreationWithRSAFieldSpecified;
            }
            set {
                this.selfSignedCertificateCreationWithRSAFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SelfSignedCertificateCreation {
            get {
                return this.selfSignedCertificateCreationField;
            }
            set {
                this.selfSignedCertificateCreationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelfSignedCertificateCreationSpecified {
            get {
                return this.selfSignedCertificateCreationFieldSpecified;
            }
            set {
                this.selfSignedCertificateCreationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Unlike the string lists, this array is converted: ReadXmlAttribute parses each item with
        /// reader.ToInt32, and WriteXmlAttributes formats each item with writer.ToXml.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int[] X509Versions {
            get {
                return this.x509VersionsField;
            }
            set {
                this.x509VersionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfPassphrases {
            get {
                return this.maximumNumberOfPassphrasesField;
            }
            set {
                this.maximumNumberOfPassphrasesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS8RSAKeyPairUpload {
            get {
                return this.pKCS8RSAKeyPairUploadField;
            }
            set {
                this.pKCS8RSAKeyPairUploadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS8RSAKeyPairUploadSpecified {
            get {
                return this.pKCS8RSAKeyPairUploadFieldSpecified;
            }
            set {
                this.pKCS8RSAKeyPairUploadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS8 {
            get {
                return this.pKCS8Field;
            }
            set {
                this.pKCS8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS8Specified {
            get {
                return this.pKCS8FieldSpecified;
            }
            set {
                this.pKCS8FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS12CertificateWithRSAPrivateKeyUpload {
            get {
                return this.pKCS12CertificateWithRSAPrivateKeyUploadField;
            }
            set {
                this.pKCS12CertificateWithRSAPrivateKeyUploadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS12CertificateWithRSAPrivateKeyUploadSpecified {
            get {
                return this.pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified;
            }
            set {
                this.pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS12 {
            get {
                return this.pKCS12Field;
            }
            set {
                this.pKCS12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS12Specified {
            get {
                return this.pKCS12FieldSpecified;
            }
            set {
                this.pKCS12FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] PasswordBasedEncryptionAlgorithms {
            get {
                return this.passwordBasedEncryptionAlgorithmsField;
            }
            set {
                this.passwordBasedEncryptionAlgorithmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] PasswordBasedMACAlgorithms {
            get {
                return this.passwordBasedMACAlgorithmsField;
            }
            set {
                this.passwordBasedMACAlgorithmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfCRLs {
            get {
                return this.maximumNumberOfCRLsField;
            }
            set {
                this.maximumNumberOfCRLsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfCertificationPathValidationPolicies {
            get {
                return this.maximumNumberOfCertificationPathValidationPoliciesField;
            }
            set {
                this.maximumNumberOfCertificationPathValidationPoliciesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnforceTLSWebClientAuthExtKeyUsage {
            get {
                return this.enforceTLSWebClientAuthExtKeyUsageField;
            }
            set {
                this.enforceTLSWebClientAuthExtKeyUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnforceTLSWebClientAuthExtKeyUsageSpecified {
            get {
                return this.enforceTLSWebClientAuthExtKeyUsageFieldSpecified;
            }
            set {
                this.enforceTLSWebClientAuthExtKeyUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NoPrivateKeySharing {
            get {
                return this.noPrivateKeySharingField;
            }
            set {
                this.noPrivateKeySharingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoPrivateKeySharingSpecified {
            get {
                return this.noPrivateKeySharingFieldSpecified;
            }
            set {
                this.noPrivateKeySharingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// This is the catch-all for attributes that ReadXmlAttribute does not match. It also
        /// catches a known name such as PKCS10 when that attribute carries a namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// These report to the base XmlContract the same type name and namespace as the
        /// XmlTypeAttribute on the class.
        /// </summary>
        protected override string XmlTypeName => "KeystoreCapabilities";
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        /// <summary>
        /// Writes every known attribute with a null namespace argument, so none gets a namespace.
        /// The count strings and the joined lists are passed to the writer whatever their value.
        /// Each boolean is written only when its Specified flag is true, and the attributes held in
        /// AnyAttr come last.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "MaximumNumberOfKeys", MaximumNumberOfKeys);
            writer.WriteAttributeString(null, "MaximumNumberOfCertificates", MaximumNumberOfCertificates);
            writer.WriteAttributeString(null, "MaximumNumberOfCertificationPaths", MaximumNumberOfCertificationPaths);
            // Example: with SetCertPathSpecified true and SetCertPath false, this line writes
            // SetCertPath using writer.ToXml(false). With the flag false, it writes nothing,
            // whatever SetCertPath holds.
            if (SetCertPathSpecified) writer.WriteAttributeString(null, "SetCertPath", writer.ToXml(SetCertPath));
            if (RSAKeyPairGenerationSpecified) writer.WriteAttributeString(null, "RSAKeyPairGeneration", writer.ToXml(RSAKeyPairGeneration));
            if (ECCKeyPairGenerationSpecified) writer.WriteAttributeString(null, "ECCKeyPairGeneration", writer.ToXml(ECCKeyPairGeneration));
            // The three string lists go through JoinList, which turns each array into the single
            // text value an attribute needs. ReadXmlAttribute reverses this with SplitList.
            writer.WriteAttributeString(null, "KeyPairGeneration", writer.JoinList(KeyPairGeneration));
            writer.WriteAttributeString(null, "RSAKeyLengths", writer.JoinList(RSAKeyLengths));
            writer.WriteAttributeString(null, "EllipticCurves", writer.JoinList(EllipticCurves));
            if (PKCS10ExternalCertificationWithRSASpecified) writer.WriteAttributeString(null, "PKCS10ExternalCertificationWithRSA", writer.ToXml(PKCS10ExternalCertificationWithRSA));
            if (PKCS10Specified) writer.WriteAttributeString(null, "PKCS10", writer.ToXml(PKCS10));
            if (SelfSignedCertificateCreationWithRSASpecified) writer.WriteAttributeString(null, "SelfSignedCertificateCreationWithRSA", writer.ToXml(SelfSignedCertificateCreationWithRSA));
            if (SelfSignedCertificateCreationSpecified) writer.WriteAttributeString(null, "SelfSignedCertificateCreation", writer.ToXml(SelfSignedCertificateCreation));
            // Array.ConvertAll throws on a null array, so a null X509Versions is passed to
            // JoinList as null. Otherwise each int becomes text through writer.ToXml before
            // joining; for example, {1, 3} yields two text items for JoinList.
            writer.WriteAttributeString(null, "X509Versions", writer.JoinList(X509Versions == null ? null : Array.ConvertAll(X509Versions, x => writer.ToXml(x))));
            writer.WriteAttributeString(null, "MaximumNumberOfPassphrases", MaximumNumberOfPassphrases);
            if (PKCS8RSAKeyPairUploadSpecified) writer.WriteAttributeString(null, "PKCS8RSAKeyPairUpload", writer.ToXml(PKCS8RSAKeyPairUpload));
            if (PKCS8Specified) writer.WriteAttributeString(null, "PKCS8", writer.ToXml(PKCS8));
            if (PKCS12CertificateWithRSAPrivateKeyUploadSpecified) writer.WriteAttributeString(null, "PKCS12CertificateWithRSAPrivateKeyUpload", writer.ToXml(PKCS12CertificateWithRSAPrivateKeyUpload));
            if (PKCS12Specified) writer.WriteAttributeString(null, "PKCS12", writer.ToXml(PKCS12));
            writer.WriteAttributeString(null, "PasswordBasedEncryptionAlgorithms", writer.JoinList(PasswordBasedEncryptionAlgorithms));
            writer.WriteAttributeString(null, "PasswordBasedMACAlgorithms", writer.JoinList(PasswordBasedMACAlgorithms));
            writer.WriteAttributeString(null, "MaximumNumberOfCRLs", MaximumNumberOfCRLs);
            writer.WriteAttributeString(null, "MaximumNumberOfCertificationPathValidationPolicies", MaximumNumberOfCertificationPathValidationPolicies);
            if (EnforceTLSWebClientAuthExtKeyUsageSpecified) writer.WriteAttributeString(null, "EnforceTLSWebClientAuthExtKeyUsage", writer.ToXml(EnforceTLSWebClientAuthExtKeyUsage));
            if (NoPrivateKeySharingSpecified) writer.WriteAttributeString(null, "NoPrivateKeySharing", writer.ToXml(NoPrivateKeySharing));
            // Extra attributes are written after all known ones. They come from earlier reading or
            // from a caller that set AnyAttr.
            writer.WriteAnyAttributes(AnyAttr);
        }

        /// <summary>
        /// Writes the child elements in schema order. First comes one SignatureAlgorithms element
        /// per array item, each typed as AlgorithmIdentifier in the advanced security namespace;
        /// then comes anyElement.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no SignatureAlgorithms element. An empty array also writes none,
            // because the loop body never runs.
            if (SignatureAlgorithms != null)
            {
                for (int i = 0; i < SignatureAlgorithms.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "SignatureAlgorithms", SignatureAlgorithms[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AlgorithmIdentifier");
                }
            }
            // This call is made whether or not anyElement is null. It passes null for the type
            // name and namespace, unlike the typed SignatureAlgorithms call above.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "anyElement", anyElement, null, null);
        }

        /// <summary>
        /// Handles one attribute per call and chooses the branch by reader.LocalName. A known name
        /// is accepted only with an empty namespace: its value is converted if needed and stored, a
        /// boolean also gets its Specified flag set, and the method returns true. Anything else
        /// breaks out of the switch and is appended to anyAttrField, so the method returns true for
        /// every attribute.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MaximumNumberOfKeys":
                    // The namespace test means an unqualified MaximumNumberOfKeys is stored as the
                    // count, while the same local name under a namespace falls through to
                    // anyAttrField. The value is copied as raw text.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfKeys = reader.AttributeValue; return true; }
                    break;
                case "MaximumNumberOfCertificates":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfCertificates = reader.AttributeValue; return true; }
                    break;
                case "MaximumNumberOfCertificationPaths":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfCertificationPaths = reader.AttributeValue; return true; }
                    break;
                case "SetCertPath":
                    // Reading a boolean also sets its Specified flag. As a result, a value read
                    // from XML is written back by WriteXmlAttributes even when that value is
                    // false.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { SetCertPath = reader.ToBoolean(reader.AttributeValue); SetCertPathSpecified = true; return true; }
                    break;
                case "RSAKeyPairGeneration":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { RSAKeyPairGeneration = reader.ToBoolean(reader.AttributeValue); RSAKeyPairGenerationSpecified = true; return true; }
                    break;
                case "ECCKeyPairGeneration":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { ECCKeyPairGeneration = reader.ToBoolean(reader.AttributeValue); ECCKeyPairGenerationSpecified = true; return true; }
                    break;
                case "KeyPairGeneration":
                    // SplitList turns the single attribute text back into the array that JoinList
                    // produced on write.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { KeyPairGeneration = reader.SplitList(reader.AttributeValue); return true; }
                    break;
                case "RSAKeyLengths":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { RSAKeyLengths = reader.SplitList(reader.AttributeValue); return true; }
                    break;
                case "EllipticCurves":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { EllipticCurves = reader.SplitList(reader.AttributeValue); return true; }
                    break;
                case "PKCS10ExternalCertificationWithRSA":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS10ExternalCertificationWithRSA = reader.ToBoolean(reader.AttributeValue); PKCS10ExternalCertificationWithRSASpecified = true; return true; }
                    break;
                case "PKCS10":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS10 = reader.ToBoolean(reader.AttributeValue); PKCS10Specified = true; return true; }
                    break;
                case "SelfSignedCertificateCreationWithRSA":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { SelfSignedCertificateCreationWithRSA = reader.ToBoolean(reader.AttributeValue); SelfSignedCertificateCreationWithRSASpecified = true; return true; }
                    break;
                case "SelfSignedCertificateCreation":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { SelfSignedCertificateCreation = reader.ToBoolean(reader.AttributeValue); SelfSignedCertificateCreationSpecified = true; return true; }
                    break;
                case "X509Versions":
                    // Each item from SplitList is parsed with reader.ToInt32, which mirrors the
                    // per-item writer.ToXml conversion in WriteXmlAttributes.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { X509Versions = Array.ConvertAll(reader.SplitList(reader.AttributeValue), x => reader.ToInt32(x)); return true; }
                    break;
                case "MaximumNumberOfPassphrases":
                    // This count is stored as raw text like the others, with no numeric parse.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfPassphrases = reader.AttributeValue; return true; }
                    break;
                case "PKCS8RSAKeyPairUpload":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS8RSAKeyPairUpload = reader.ToBoolean(reader.AttributeValue); PKCS8RSAKeyPairUploadSpecified = true; return true; }
                    break;
                case "PKCS8":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS8 = reader.ToBoolean(reader.AttributeValue); PKCS8Specified = true; return true; }
                    break;
                case "PKCS12CertificateWithRSAPrivateKeyUpload":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS12CertificateWithRSAPrivateKeyUpload = reader.ToBoolean(reader.AttributeValue); PKCS12CertificateWithRSAPrivateKeyUploadSpecified = true; return true; }
                    break;
                case "PKCS12":
                    // Example: PKCS12="true" with no namespace sets PKCS12 to the value from
                    // reader.ToBoolean and PKCS12Specified to true. A namespaced PKCS12 attribute
                    // skips this branch.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PKCS12 = reader.ToBoolean(reader.AttributeValue); PKCS12Specified = true; return true; }
                    break;
                case "PasswordBasedEncryptionAlgorithms":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PasswordBasedEncryptionAlgorithms = reader.SplitList(reader.AttributeValue); return true; }
                    break;
                case "PasswordBasedMACAlgorithms":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { PasswordBasedMACAlgorithms = reader.SplitList(reader.AttributeValue); return true; }
                    break;
                case "MaximumNumberOfCRLs":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfCRLs = reader.AttributeValue; return true; }
                    break;
                case "MaximumNumberOfCertificationPathValidationPolicies":
                    // When the same attribute name appears again, the later value replaces the
                    // earlier one, because every branch assigns the property rather than appending
                    // to it.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { MaximumNumberOfCertificationPathValidationPolicies = reader.AttributeValue; return true; }
                    break;
                case "EnforceTLSWebClientAuthExtKeyUsage":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { EnforceTLSWebClientAuthExtKeyUsage = reader.ToBoolean(reader.AttributeValue); EnforceTLSWebClientAuthExtKeyUsageSpecified = true; return true; }
                    break;
                case "NoPrivateKeySharing":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) { NoPrivateKeySharing = reader.ToBoolean(reader.AttributeValue); NoPrivateKeySharingSpecified = true; return true; }
                    break;
            }
            // Reached for any unmatched name, or a matched name with a namespace. The attribute is
            // read whole and added to anyAttrField instead of being discarded.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Unlike ReadXmlAttribute, this method returns false for an element it does not recognise,
        /// leaving that element unconsumed by this class. It takes only the two names in the
        /// advanced security namespace.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SignatureAlgorithms":
                    // Appends one AlgorithmIdentifier per SignatureAlgorithms element, so repeated
                    // elements accumulate in order. ReadElementObject builds each object through
                    // the factory lambda.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") { reader.Append(ref signatureAlgorithmsField, reader.ReadElementObject(() => new AlgorithmIdentifier())); return true; }
                    break;
                case "anyElement":
                    // A second anyElement replaces the first, because the property is assigned
                    // rather than appended.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") { anyElement = reader.ReadElementObject(() => new KeystoreCapabilitiesAnyElement()); return true; }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Passes the two arrays built up by Append during reading to Trim. anyElement and the list
        /// attributes are assigned whole and are not passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref signatureAlgorithmsField);
            reader.Trim(ref anyAttrField);
        }
    }
}

#pragma warning restore CS1591
