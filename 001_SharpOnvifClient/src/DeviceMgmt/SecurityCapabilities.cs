/*
 * Holds the security capabilities a device reports (TLS versions, token types, user and password
 * limits, policy and hashing lists) and converts them to and from XML attributes with no
 * namespace. Each bool or int value is paired with a Specified flag. WriteXmlAttributes emits a
 * value only when its flag is true, and ReadXmlAttribute sets the flag whenever it parses that
 * attribute, so a read then write keeps which attributes were present. The three array values have
 * no flag: SupportedEAPMethods is written only when non-null, while SecurityPolicies and
 * HashingAlgorithms are handed to the writer on every call. Any attribute that does not match a
 * known name, or that carries a namespace, is collected in AnyAttr, written back after the known
 * ones and trimmed by EndXmlRead.
 */
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;
using System.Linq;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// All content is attributes, so WriteXmlAttributes and ReadXmlAttribute carry the whole
    /// mapping. Each attribute name appears three times (the XmlAttribute on the property, the
    /// write call and the read switch case), and all three must be kept in step when one is renamed
    /// or added.
    /// </summary>
    [XmlType(Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class SecurityCapabilities: SharpOnvifCommon.Xml.XmlContract
    {
        /// <summary>
        /// With its Specified flag false, the default false here cannot be told apart from a device
        /// that reported false, and it is not written.
        /// </summary>
        private bool tLS10Field;
        
        /// <summary>
        /// Set to true by ReadXmlAttribute only when a TLS1.0 attribute with no namespace was
        /// parsed; WriteXmlAttributes reads it to decide whether TLS1.0 is emitted.
        /// </summary>
        private bool tLS10FieldSpecified;
        
        private bool tLS11Field;
        
        private bool tLS11FieldSpecified;
        
        private bool tLS12Field;
        
        private bool tLS12FieldSpecified;
        
        private bool onboardKeyGenerationField;
        
        private bool onboardKeyGenerationFieldSpecified;
        
        private bool accessPolicyConfigField;
        
        private bool accessPolicyConfigFieldSpecified;
        
        private bool defaultAccessPolicyField;
        
        private bool defaultAccessPolicyFieldSpecified;
        
        private bool dot1XField;
        
        private bool dot1XFieldSpecified;
        
        private bool remoteUserHandlingField;
        
        private bool remoteUserHandlingFieldSpecified;
        
        private bool x509TokenField;
        
        private bool x509TokenFieldSpecified;
        
        private bool sAMLTokenField;
        
        private bool sAMLTokenFieldSpecified;
        
        private bool kerberosTokenField;
        
        private bool kerberosTokenFieldSpecified;
        
        private bool usernameTokenField;
        
        private bool usernameTokenFieldSpecified;
        
        private bool httpDigestField;
        
        private bool httpDigestFieldSpecified;
        
        private bool rELTokenField;
        
        private bool rELTokenFieldSpecified;
        
        private bool jsonWebTokenField;
        
        private bool jsonWebTokenFieldSpecified;
        
        /// <summary>
        /// Null means the attribute is absent; there is no Specified flag, so the null check on
        /// write is the only gate.
        /// </summary>
        private int[] supportedEAPMethodsField;
        
        /// <summary>
        /// An int default of 0 with maxUsersFieldSpecified false means the value was not reported,
        /// not that zero users are allowed.
        /// </summary>
        private int maxUsersField;
        
        private bool maxUsersFieldSpecified;
        
        private int maxUserNameLengthField;
        
        private bool maxUserNameLengthFieldSpecified;
        
        private int maxPasswordLengthField;
        
        private bool maxPasswordLengthFieldSpecified;
        
        /// <summary>
        /// Has no Specified partner; a parsed attribute replaces the whole array rather than adding
        /// to it.
        /// </summary>
        private string[] securityPoliciesField;
        
        private int maxPasswordHistoryField;
        
        private bool maxPasswordHistoryFieldSpecified;
        
        /// <summary>
        /// Treated like securityPoliciesField: filled from SplitList on read and joined with
        /// JoinList on every write.
        /// </summary>
        private string[] hashingAlgorithmsField;
        
        private int maxUserRolesField;
        
        private bool maxUserRolesFieldSpecified;
        
        /// <summary>
        /// Buffer for attributes ReadXmlAttribute did not recognise; grown with reader.Append
        /// during reading and passed to reader.Trim in EndXmlRead.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// The XML name contains a dot, so it cannot match the property name and is given
        /// explicitly; the same string is used in WriteXmlAttributes and in the read switch.
        /// </summary>
        [XmlAttribute("TLS1.0")]
        public bool TLS10 {
            get {
                return this.tLS10Field;
            }
            set {
                this.tLS10Field = value;
            }
        }
        
        /// <summary>
        /// Not serialised itself; it gates TLS10. Setting TLS10 = true alone writes nothing, so
        /// callers must also set TLS10Specified = true.
        /// </summary>
        [XmlIgnore()]
        public bool TLS10Specified {
            get {
                // After a read, true only if the TLS1.0 attribute appeared in the input; reset it
                // by hand before reusing an instance for another read.
                return this.tLS10FieldSpecified;
            }
            set {
                this.tLS10FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as TLS10: the explicit name carries the dot, and the value is written only
        /// when TLS11Specified is true.
        /// </summary>
        [XmlAttribute("TLS1.1")]
        public bool TLS11 {
            get {
                return this.tLS11Field;
            }
            set {
                this.tLS11Field = value;
            }
        }
        
        [XmlIgnore()]
        public bool TLS11Specified {
            get {
                return this.tLS11FieldSpecified;
            }
            set {
                this.tLS11FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern as TLS10 and TLS11, gated by TLS12Specified.
        /// </summary>
        [XmlAttribute("TLS1.2")]
        public bool TLS12 {
            get {
                return this.tLS12Field;
            }
            set {
                this.tLS12Field = value;
            }
        }
        
        [XmlIgnore()]
        public bool TLS12Specified {
            get {
                return this.tLS12FieldSpecified;
            }
            set {
                this.tLS12FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The XML name equals the property name, so no explicit name is given; the write and read
        /// code still spell out the string.
        /// </summary>
        [XmlAttribute()]
        public bool OnboardKeyGeneration {
            get {
                return this.onboardKeyGenerationField;
            }
            set {
                this.onboardKeyGenerationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool OnboardKeyGenerationSpecified {
            get {
                return this.onboardKeyGenerationFieldSpecified;
            }
            set {
                this.onboardKeyGenerationFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool AccessPolicyConfig {
            get {
                return this.accessPolicyConfigField;
            }
            set {
                this.accessPolicyConfigField = value;
            }
        }
        
        [XmlIgnore()]
        public bool AccessPolicyConfigSpecified {
            get {
                return this.accessPolicyConfigFieldSpecified;
            }
            set {
                this.accessPolicyConfigFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool DefaultAccessPolicy {
            get {
                return this.defaultAccessPolicyField;
            }
            set {
                this.defaultAccessPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool DefaultAccessPolicySpecified {
            get {
                return this.defaultAccessPolicyFieldSpecified;
            }
            set {
                this.defaultAccessPolicyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Output is gated by Dot1XSpecified; SupportedEAPMethods is a separate attribute with its
        /// own null gate.
        /// </summary>
        [XmlAttribute()]
        public bool Dot1X {
            get {
                return this.dot1XField;
            }
            set {
                this.dot1XField = value;
            }
        }
        
        [XmlIgnore()]
        public bool Dot1XSpecified {
            get {
                return this.dot1XFieldSpecified;
            }
            set {
                this.dot1XFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool RemoteUserHandling {
            get {
                return this.remoteUserHandlingField;
            }
            set {
                this.remoteUserHandlingField = value;
            }
        }
        
        [XmlIgnore()]
        public bool RemoteUserHandlingSpecified {
            get {
                return this.remoteUserHandlingFieldSpecified;
            }
            set {
                this.remoteUserHandlingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The XML name X.509Token has a dot the C# name cannot hold, hence the explicit name; the
        /// read case matches the dotted form.
        /// </summary>
        [XmlAttribute("X.509Token")]
        public bool X509Token {
            get {
                return this.x509TokenField;
            }
            set {
                this.x509TokenField = value;
            }
        }
        
        /// <summary>
        /// Gates X509Token exactly as TLS10Specified gates TLS10.
        /// </summary>
        [XmlIgnore()]
        public bool X509TokenSpecified {
            get {
                return this.x509TokenFieldSpecified;
            }
            set {
                this.x509TokenFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool SAMLToken {
            get {
                return this.sAMLTokenField;
            }
            set {
                this.sAMLTokenField = value;
            }
        }
        
        [XmlIgnore()]
        public bool SAMLTokenSpecified {
            get {
                return this.sAMLTokenFieldSpecified;
            }
            set {
                this.sAMLTokenFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool KerberosToken {
            get {
                return this.kerberosTokenField;
            }
            set {
                this.kerberosTokenField = value;
            }
        }
        
        [XmlIgnore()]
        public bool KerberosTokenSpecified {
            get {
                return this.kerberosTokenFieldSpecified;
            }
            set {
                this.kerberosTokenFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool UsernameToken {
            get {
                return this.usernameTokenField;
            }
            set {
                this.usernameTokenField = value;
            }
        }
        
        [XmlIgnore()]
        public bool UsernameTokenSpecified {
            get {
                return this.usernameTokenFieldSpecified;
            }
            set {
                this.usernameTokenFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool HttpDigest {
            get {
                return this.httpDigestField;
            }
            set {
                this.httpDigestField = value;
            }
        }
        
        [XmlIgnore()]
        public bool HttpDigestSpecified {
            get {
                return this.httpDigestFieldSpecified;
            }
            set {
                this.httpDigestFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public bool RELToken {
            get {
                return this.rELTokenField;
            }
            set {
                this.rELTokenField = value;
            }
        }
        
        [XmlIgnore()]
        public bool RELTokenSpecified {
            get {
                return this.rELTokenFieldSpecified;
            }
            set {
                this.rELTokenFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Output is gated by JsonWebTokenSpecified, the last of the boolean flags written before
        /// the list and limit attributes.
        /// </summary>
        [XmlAttribute()]
        public bool JsonWebToken {
            get {
                return this.jsonWebTokenField;
            }
            set {
                this.jsonWebTokenField = value;
            }
        }
        
        [XmlIgnore()]
        public bool JsonWebTokenSpecified {
            get {
                return this.jsonWebTokenFieldSpecified;
            }
            set {
                this.jsonWebTokenFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A list in one attribute: on write each int goes through writer.ToXml and the strings are
        /// combined by writer.JoinList; on read reader.SplitList splits the value and each part
        /// goes through reader.ToInt32.
        /// </summary>
        [XmlAttribute()]
        public int[] SupportedEAPMethods {
            get {
                return this.supportedEAPMethodsField;
            }
            set {
                this.supportedEAPMethodsField = value;
            }
        }
        
        /// <summary>
        /// With MaxUsersSpecified false this value is skipped on write even when non-zero; for
        /// example, MaxUsers = 8 with the flag unset produces no MaxUsers attribute.
        /// </summary>
        [XmlAttribute()]
        public int MaxUsers {
            get {
                return this.maxUsersField;
            }
            set {
                this.maxUsersField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxUsersSpecified {
            get {
                return this.maxUsersFieldSpecified;
            }
            set {
                this.maxUsersFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public int MaxUserNameLength {
            get {
                return this.maxUserNameLengthField;
            }
            set {
                this.maxUserNameLengthField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxUserNameLengthSpecified {
            get {
                return this.maxUserNameLengthFieldSpecified;
            }
            set {
                this.maxUserNameLengthFieldSpecified = value;
            }
        }
        
        [XmlAttribute()]
        public int MaxPasswordLength {
            get {
                return this.maxPasswordLengthField;
            }
            set {
                this.maxPasswordLengthField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxPasswordLengthSpecified {
            get {
                return this.maxPasswordLengthFieldSpecified;
            }
            set {
                this.maxPasswordLengthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No Specified partner; WriteXmlAttributes passes this array through JoinList to
        /// WriteAttributeString on every call, including when it is null.
        /// </summary>
        [XmlAttribute()]
        public string[] SecurityPolicies {
            get {
                return this.securityPoliciesField;
            }
            set {
                this.securityPoliciesField = value;
            }
        }
        
        /// <summary>
        /// Written only when MaxPasswordHistorySpecified is true; it sits between the two
        /// string-list attributes in write order.
        /// </summary>
        [XmlAttribute()]
        public int MaxPasswordHistory {
            get {
                return this.maxPasswordHistoryField;
            }
            set {
                this.maxPasswordHistoryField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxPasswordHistorySpecified {
            get {
                return this.maxPasswordHistoryFieldSpecified;
            }
            set {
                this.maxPasswordHistoryFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Like SecurityPolicies, it is handed to the writer on every write with no null or flag
        /// check.
        /// </summary>
        [XmlAttribute()]
        public string[] HashingAlgorithms {
            get {
                return this.hashingAlgorithmsField;
            }
            set {
                this.hashingAlgorithmsField = value;
            }
        }
        
        /// <summary>
        /// Written last among the known attributes, just before the AnyAttr entries, and only when
        /// MaxUserRolesSpecified is true.
        /// </summary>
        [XmlAttribute()]
        public int MaxUserRoles {
            get {
                return this.maxUserRolesField;
            }
            set {
                this.maxUserRolesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxUserRolesSpecified {
            get {
                return this.maxUserRolesFieldSpecified;
            }
            set {
                this.maxUserRolesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Receives every attribute that the read switch does not claim, including a known local
        /// name that carries a namespace. They are written back after all known attributes.
        /// </summary>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        /// <summary>
        /// The type name used when serializing this contract.
        /// </summary>
        protected override string XmlTypeName
        {
            get
            {
                // The type name returned here matches the class name and the XmlType declared
                // above.
                return "SecurityCapabilities";
            }
        }
        
        /// <summary>
        /// The XML namespace used when serializing this contract.
        /// </summary>
        protected override string XmlTypeNamespace
        {
            get
            {
                // This URI names the contract's type. The attributes themselves are written and
                // matched with no namespace, as the null arguments and the IsNullOrEmpty checks
                // show.
                return "http://www.onvif.org/ver10/device/wsdl";
            }
        }
        
        /// <summary>
        /// Write attributes of this contract as XML using the specified writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>  
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Attributes are emitted in this fixed order with a null namespace. Each guarded value
            // is written only when its Specified flag is true, whatever the value holds.
            if (this.tLS10FieldSpecified)
            {
                // writer.ToXml turns the bool into its XML text form before it is written as the
                // attribute value.
                writer.WriteAttributeString(null, "TLS1.0", writer.ToXml(this.tLS10Field));
            }
            if (this.tLS11FieldSpecified)
            {
                writer.WriteAttributeString(null, "TLS1.1", writer.ToXml(this.tLS11Field));
            }
            if (this.tLS12FieldSpecified)
            {
                writer.WriteAttributeString(null, "TLS1.2", writer.ToXml(this.tLS12Field));
            }
            if (this.onboardKeyGenerationFieldSpecified)
            {
                writer.WriteAttributeString(null, "OnboardKeyGeneration", writer.ToXml(this.onboardKeyGenerationField));
            }
            if (this.accessPolicyConfigFieldSpecified)
            {
                writer.WriteAttributeString(null, "AccessPolicyConfig", writer.ToXml(this.accessPolicyConfigField));
            }
            if (this.defaultAccessPolicyFieldSpecified)
            {
                writer.WriteAttributeString(null, "DefaultAccessPolicy", writer.ToXml(this.defaultAccessPolicyField));
            }
            if (this.dot1XFieldSpecified)
            {
                writer.WriteAttributeString(null, "Dot1X", writer.ToXml(this.dot1XField));
            }
            if (this.remoteUserHandlingFieldSpecified)
            {
                writer.WriteAttributeString(null, "RemoteUserHandling", writer.ToXml(this.remoteUserHandlingField));
            }
            if (this.x509TokenFieldSpecified)
            {
                // The dotted name must match the X.509Token case in ReadXmlAttribute, or a read
                // then write would move the value into AnyAttr.
                writer.WriteAttributeString(null, "X.509Token", writer.ToXml(this.x509TokenField));
            }
            if (this.sAMLTokenFieldSpecified)
            {
                writer.WriteAttributeString(null, "SAMLToken", writer.ToXml(this.sAMLTokenField));
            }
            if (this.kerberosTokenFieldSpecified)
            {
                writer.WriteAttributeString(null, "KerberosToken", writer.ToXml(this.kerberosTokenField));
            }
            if (this.usernameTokenFieldSpecified)
            {
                writer.WriteAttributeString(null, "UsernameToken", writer.ToXml(this.usernameTokenField));
            }
            if (this.httpDigestFieldSpecified)
            {
                writer.WriteAttributeString(null, "HttpDigest", writer.ToXml(this.httpDigestField));
            }
            if (this.rELTokenFieldSpecified)
            {
                writer.WriteAttributeString(null, "RELToken", writer.ToXml(this.rELTokenField));
            }
            if (this.jsonWebTokenFieldSpecified)
            {
                writer.WriteAttributeString(null, "JsonWebToken", writer.ToXml(this.jsonWebTokenField));
            }
            // A null check stands in for a Specified flag here; a non-null array is written even
            // when it has no elements.
            if (this.supportedEAPMethodsField != null)
            {
                // ConvertAll maps each int through writer.ToXml into a string array, which
                // JoinList then combines; for [4, 13] ConvertAll yields two strings for JoinList
                // to join.
                writer.WriteAttributeString(null, "SupportedEAPMethods", writer.JoinList(global::System.Array.ConvertAll(this.supportedEAPMethodsField, delegate(int x) {
                    return writer.ToXml(x);
                })));
            }
            if (this.maxUsersFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxUsers", writer.ToXml(this.maxUsersField));
            }
            if (this.maxUserNameLengthFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxUserNameLength", writer.ToXml(this.maxUserNameLengthField));
            }
            if (this.maxPasswordLengthFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxPasswordLength", writer.ToXml(this.maxPasswordLengthField));
            }
            // Written with no guard, unlike the scalar values around it; the output for a null
            // array depends on JoinList and WriteAttributeString.
            writer.WriteAttributeString(null, "SecurityPolicies", writer.JoinList(this.securityPoliciesField));
            if (this.maxPasswordHistoryFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxPasswordHistory", writer.ToXml(this.maxPasswordHistoryField));
            }
            // Also unguarded, in the same way as SecurityPolicies.
            writer.WriteAttributeString(null, "HashingAlgorithms", writer.JoinList(this.hashingAlgorithmsField));
            if (this.maxUserRolesFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxUserRoles", writer.ToXml(this.maxUserRolesField));
            }
            // Extra attributes are written last, so a round trip can reorder them relative to the
            // known attributes.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Read an attribute of this contract as XML using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader attribute was recognized; otherwise, false.</returns>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Dispatches on the attribute's local name. Each case also requires an empty
            // namespace, and a failed check breaks out to the catch-all below.
            switch (reader.LocalName)
            {
                // Example: TLS1.0="true" with no prefix parses to tLS10Field = true, sets the
                // flag, and the method returns true.
                case "TLS1.0":
                    // A prefixed attribute with the same local name fails this check and ends up
                    // in AnyAttr rather than in the field.
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tLS10Field = reader.ToBoolean(reader.AttributeValue);
                        // The flag is set after the parse, so if ToBoolean throws, neither the
                        // value nor the flag is changed.
                        this.tLS10FieldSpecified = true;
                        return true;
                    }
                    // Breaking here, rather than returning, sends a namespaced match to the
                    // AnyAttr append after the switch.
                    break;
                case "TLS1.1":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tLS11Field = reader.ToBoolean(reader.AttributeValue);
                        this.tLS11FieldSpecified = true;
                        return true;
                    }
                    break;
                case "TLS1.2":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.tLS12Field = reader.ToBoolean(reader.AttributeValue);
                        this.tLS12FieldSpecified = true;
                        return true;
                    }
                    break;
                case "OnboardKeyGeneration":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.onboardKeyGenerationField = reader.ToBoolean(reader.AttributeValue);
                        this.onboardKeyGenerationFieldSpecified = true;
                        return true;
                    }
                    break;
                case "AccessPolicyConfig":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.accessPolicyConfigField = reader.ToBoolean(reader.AttributeValue);
                        this.accessPolicyConfigFieldSpecified = true;
                        return true;
                    }
                    break;
                case "DefaultAccessPolicy":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.defaultAccessPolicyField = reader.ToBoolean(reader.AttributeValue);
                        this.defaultAccessPolicyFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Dot1X":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.dot1XField = reader.ToBoolean(reader.AttributeValue);
                        this.dot1XFieldSpecified = true;
                        return true;
                    }
                    break;
                case "RemoteUserHandling":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.remoteUserHandlingField = reader.ToBoolean(reader.AttributeValue);
                        this.remoteUserHandlingFieldSpecified = true;
                        return true;
                    }
                    break;
                // The case label must be the dotted X.509Token, the same string the writer emits.
                case "X.509Token":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.x509TokenField = reader.ToBoolean(reader.AttributeValue);
                        this.x509TokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SAMLToken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.sAMLTokenField = reader.ToBoolean(reader.AttributeValue);
                        this.sAMLTokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "KerberosToken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.kerberosTokenField = reader.ToBoolean(reader.AttributeValue);
                        this.kerberosTokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "UsernameToken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.usernameTokenField = reader.ToBoolean(reader.AttributeValue);
                        this.usernameTokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "HttpDigest":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.httpDigestField = reader.ToBoolean(reader.AttributeValue);
                        this.httpDigestFieldSpecified = true;
                        return true;
                    }
                    break;
                case "RELToken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.rELTokenField = reader.ToBoolean(reader.AttributeValue);
                        this.rELTokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "JsonWebToken":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.jsonWebTokenField = reader.ToBoolean(reader.AttributeValue);
                        this.jsonWebTokenFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SupportedEAPMethods":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // The parsed array replaces any earlier value, so a repeated attribute
                        // keeps only the last one. No flag is set because non-null already marks
                        // the value as present.
                        this.supportedEAPMethodsField = global::System.Array.ConvertAll(reader.SplitList(reader.AttributeValue), delegate(string x) {
                                return reader.ToInt32(x);
                        });
                        return true;
                    }
                    break;
                case "MaxUsers":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // reader.ToInt32 parses the text, and the flag is set only after that call
                        // returns.
                        this.maxUsersField = reader.ToInt32(reader.AttributeValue);
                        this.maxUsersFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxUserNameLength":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxUserNameLengthField = reader.ToInt32(reader.AttributeValue);
                        this.maxUserNameLengthFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxPasswordLength":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxPasswordLengthField = reader.ToInt32(reader.AttributeValue);
                        this.maxPasswordLengthFieldSpecified = true;
                        return true;
                    }
                    break;
                case "SecurityPolicies":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // SplitList's result replaces the field outright. This is also the only
                        // way the field becomes non-null during a read.
                        this.securityPoliciesField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxPasswordHistory":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        this.maxPasswordHistoryField = reader.ToInt32(reader.AttributeValue);
                        this.maxPasswordHistoryFieldSpecified = true;
                        return true;
                    }
                    break;
                case "HashingAlgorithms":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // Handled like SecurityPolicies: replaced by the split list, with no flag
                        // to set.
                        this.hashingAlgorithmsField = reader.SplitList(reader.AttributeValue);
                        return true;
                    }
                    break;
                case "MaxUserRoles":
                    if (string.IsNullOrEmpty(reader.NamespaceUri)) {
                        // The last known case; any name not listed above falls through to the
                        // append after the switch.
                        this.maxUserRolesField = reader.ToInt32(reader.AttributeValue);
                        this.maxUserRolesFieldSpecified = true;
                        return true;
                    }
                    break;
            }
            // Catch-all for unrecognised or namespaced attributes. Because it always returns true,
            // this method reports every attribute as recognised.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Finish reading XML for this contract and any nested members using the specified reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Works with the Append calls in ReadXmlAttribute on the same field, applied once
            // attribute reading is finished.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
