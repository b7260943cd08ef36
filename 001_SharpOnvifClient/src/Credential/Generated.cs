/*
 * Maps ONVIF credential-service messages to and from XML through hand-written overrides of
 * XmlContract hooks. The populated types write their attributes and child elements in schema
 * order, and they read them back one node at a time. ServiceCapabilities and its Extension
 * describe what a device reports it supports. The request classes carry a credential token with
 * access profiles, a token with one identifier, or full credential data, while the empty response
 * classes stand for replies with no modelled content. During reading, repeated elements are
 * collected with reader.Append and EndXmlRead then passes those same arrays to reader.Trim;
 * optional attributes travel with a companion Specified flag that reading sets and writing checks.
 */
namespace SharpOnvifClient.Credential
{
    
    
    /// <summary>
    /// Capabilities of the credential service. Lists travel as child elements
    /// (SupportedIdentifierType, then an optional Extension). Every scalar limit or flag travels as
    /// an XML attribute on the element itself.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class ServiceCapabilities : SharpOnvifCommon.Xml.XmlContract
    {
        
        /// <summary>
        /// Stays null until it is assigned or until the first SupportedIdentifierType element is
        /// read; reading grows it one entry at a time through reader.Append.
        /// </summary>
        private string[] supportedIdentifierTypeField;

        private ServiceCapabilitiesExtension extensionField;

        /// <summary>
        /// MaxLimit and the other numeric and boolean attributes without a Specified partner are
        /// emitted on every write. If they were never set, they carry the type default of 0 or
        /// false.
        /// </summary>
        private uint maxLimitField;

        private bool credentialValiditySupportedField;

        private bool credentialAccessProfileValiditySupportedField;

        private bool validitySupportsTimeValueField;

        private uint maxCredentialsField;

        private uint maxAccessProfilesPerCredentialField;

        private bool resetAntipassbackSupportedField;

        private bool clientSuppliedTokenSupportedField;

        /// <summary>
        /// Presence flag for ClientSuppliedTokenSupported. The attribute is written only while this
        /// is true, and reading the attribute sets it. A value assigned without also setting this
        /// flag is therefore not written.
        /// </summary>
        private bool clientSuppliedTokenSupportedFieldSpecified;

        /// <summary>
        /// Holds the raw duration text. It is written and read without any conversion, so the
        /// stored string is exactly what appears in the attribute.
        /// </summary>
        private string defaultCredentialSuspensionDurationField;

        private uint maxWhitelistedItemsField;

        /// <summary>
        /// Same presence rule as for ClientSuppliedTokenSupported, applied to MaxWhitelistedItems.
        /// </summary>
        private bool maxWhitelistedItemsFieldSpecified;

        private uint maxBlacklistedItemsField;

        /// <summary>
        /// Same presence rule, applied to MaxBlacklistedItems.
        /// </summary>
        private bool maxBlacklistedItemsFieldSpecified;

        /// <summary>
        /// Collects every attribute that ReadXmlAttribute does not map to a field, including a
        /// known name that carries a non-empty namespace. These are written back after all the
        /// named attributes.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// Order=0 here and Order=1 on Extension match WriteXmlContent, which emits all identifier
        /// types before the extension.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SupportedIdentifierType", Order=0)]
        public string[] SupportedIdentifierType {
            get {
                return this.supportedIdentifierTypeField;
            }
            set {
                this.supportedIdentifierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ServiceCapabilitiesExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit {
            get {
                return this.maxLimitField;
            }
            set {
                this.maxLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CredentialValiditySupported {
            get {
                return this.credentialValiditySupportedField;
            }
            set {
                this.credentialValiditySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CredentialAccessProfileValiditySupported {
            get {
                return this.credentialAccessProfileValiditySupportedField;
            }
            set {
                this.credentialAccessProfileValiditySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ValiditySupportsTimeValue {
            get {
                return this.validitySupportsTimeValueField;
            }
            set {
                this.validitySupportsTimeValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxCredentials {
            get {
                return this.maxCredentialsField;
            }
            set {
                this.maxCredentialsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAccessProfilesPerCredential {
            get {
                return this.maxAccessProfilesPerCredentialField;
            }
            set {
                this.maxAccessProfilesPerCredentialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ResetAntipassbackSupported {
            get {
                return this.resetAntipassbackSupportedField;
            }
            set {
                this.resetAntipassbackSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ClientSuppliedTokenSupported {
            get {
                return this.clientSuppliedTokenSupportedField;
            }
            set {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. System.Xml.Serialization pairs a
        /// property named with the Specified suffix with its base property to decide whether that
        /// base property is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientSuppliedTokenSupportedSpecified {
            get {
                return this.clientSuppliedTokenSupportedFieldSpecified;
            }
            set {
                this.clientSuppliedTokenSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="duration")]
        public string DefaultCredentialSuspensionDuration {
            get {
                return this.defaultCredentialSuspensionDurationField;
            }
            set {
                this.defaultCredentialSuspensionDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxWhitelistedItems {
            get {
                return this.maxWhitelistedItemsField;
            }
            set {
                this.maxWhitelistedItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxWhitelistedItemsSpecified {
            get {
                return this.maxWhitelistedItemsFieldSpecified;
            }
            set {
                this.maxWhitelistedItemsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxBlacklistedItems {
            get {
                return this.maxBlacklistedItemsField;
            }
            set {
                this.maxBlacklistedItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxBlacklistedItemsSpecified {
            get {
                return this.maxBlacklistedItemsFieldSpecified;
            }
            set {
                this.maxBlacklistedItemsFieldSpecified = value;
            }
        }
        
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
        /// Gets the XML type name for this contract.
        /// </summary>
        protected override string XmlTypeName => "ServiceCapabilities";

        /// <summary>
        /// Gets the XML namespace for the XML type of this contract.
        /// </summary>
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";

        /// <summary>
        /// Writes the contractâ€™s attributes in XML.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The seven attributes from MaxLimit through ResetAntipassbackSupported are written
            // unconditionally. A freshly constructed instance still emits each of them with its
            // default value.
            writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(this.maxLimitField));
            writer.WriteAttributeString(null, "CredentialValiditySupported", writer.ToXml(this.credentialValiditySupportedField));
            writer.WriteAttributeString(null, "CredentialAccessProfileValiditySupported", writer.ToXml(this.credentialAccessProfileValiditySupportedField));
            writer.WriteAttributeString(null, "ValiditySupportsTimeValue", writer.ToXml(this.validitySupportsTimeValueField));
            writer.WriteAttributeString(null, "MaxCredentials", writer.ToXml(this.maxCredentialsField));
            writer.WriteAttributeString(null, "MaxAccessProfilesPerCredential", writer.ToXml(this.maxAccessProfilesPerCredentialField));
            writer.WriteAttributeString(null, "ResetAntipassbackSupported", writer.ToXml(this.resetAntipassbackSupportedField));
            // Example: if MaxWhitelistedItems="5" was read, its flag is true and the attribute is
            // written back. If a caller sets MaxBlacklistedItems to 5 but leaves
            // MaxBlacklistedItemsSpecified false, that attribute is omitted.
            if (this.clientSuppliedTokenSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(this.clientSuppliedTokenSupportedField));
            }

            // Passed straight through with no ToXml conversion, unlike the neighbouring values,
            // because the field already holds the duration text.
            writer.WriteAttributeString(null, "DefaultCredentialSuspensionDuration", this.defaultCredentialSuspensionDurationField);
            if (this.maxWhitelistedItemsFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxWhitelistedItems", writer.ToXml(this.maxWhitelistedItemsField));
            }

            if (this.maxBlacklistedItemsFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaxBlacklistedItems", writer.ToXml(this.maxBlacklistedItemsField));
            }

            // Extra attributes collected during reading are written last, after all the named
            // ones.
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        /// <summary>
        /// Writes the contractâ€™s XML content.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes no elements. A non-null array writes one SupportedIdentifierType
            // element per entry in array order, which means none when it is empty.
            if (this.supportedIdentifierTypeField != null)
            {
                for (int i = 0; i < this.supportedIdentifierTypeField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "SupportedIdentifierType", this.supportedIdentifierTypeField[i]);
                }
            }

            // Extension is passed to WriteElement with its schema type name and namespace. It
            // comes after all identifier types to keep the Order sequence.
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/credential/wsdl", "ServiceCapabilitiesExtension");
        }
        
        /// <summary>
        /// Reads an XML attribute from the contractâ€™s attributes.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Each known name is accepted only when the namespace URI is empty, since unprefixed
            // attributes have no namespace. A name match that fails this test breaks out of the
            // switch to the catch-all below.
            switch (reader.LocalName)
            {
                case "MaxLimit":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maxLimitField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "CredentialValiditySupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.credentialValiditySupportedField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "CredentialAccessProfileValiditySupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.credentialAccessProfileValiditySupportedField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "ValiditySupportsTimeValue":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.validitySupportsTimeValueField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "MaxCredentials":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maxCredentialsField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "MaxAccessProfilesPerCredential":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maxAccessProfilesPerCredentialField = reader.ToUInt32(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "ResetAntipassbackSupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.resetAntipassbackSupportedField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    }

                    break;
                case "ClientSuppliedTokenSupported":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue);
                        // Reading the attribute is what marks it present, so a document that
                        // carried it writes it back. For example,
                        // ClientSuppliedTokenSupported="true" leaves both the field and its flag
                        // true.
                        this.clientSuppliedTokenSupportedFieldSpecified = true;
                        return true;
                    }

                    break;
                case "DefaultCredentialSuspensionDuration":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // Stored as the raw attribute text, to match the unconverted write in
                        // WriteXmlAttributes.
                        this.defaultCredentialSuspensionDurationField = reader.AttributeValue;
                        return true;
                    }

                    break;
                case "MaxWhitelistedItems":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maxWhitelistedItemsField = reader.ToUInt32(reader.AttributeValue);
                        this.maxWhitelistedItemsFieldSpecified = true;
                        return true;
                    }

                    break;
                case "MaxBlacklistedItems":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maxBlacklistedItemsField = reader.ToUInt32(reader.AttributeValue);
                        this.maxBlacklistedItemsFieldSpecified = true;
                        return true;
                    }

                    break;
            }

            // Reached for any attribute not handled above, such as MaxLimit in a foreign namespace
            // or a vendor attribute. It is appended to AnyAttr and true is returned, so this
            // method claims every attribute. Example: MaxLimit="10" plus v:Extra="1" gives
            // maxLimitField 10, and AnyAttr holds v:Extra.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Reads an XML element from the contractâ€™s content.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // This case tests with ==, and the Extension case uses string.Equals. For strings
                // both are ordinal comparisons, so each matches only the exact credential
                // namespace URI. Repeated identifier elements accumulate in document order.
                case "SupportedIdentifierType" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                    reader.Append(ref this.supportedIdentifierTypeField, reader.ReadElementText());
                    return true;
                case "Extension" when string.Equals(reader.NamespaceUri, "http://www.onvif.org/ver10/credential/wsdl"):
                    // Extension is a single value, so if the element appears twice the second read
                    // replaces the first.
                    this.extensionField = reader.ReadElementObject(() => new ServiceCapabilitiesExtension());
                    return true;
                // Unknown elements, or known names in another namespace, return false and are not
                // captured here. ServiceCapabilitiesExtension differs: it keeps such elements in
                // Any.
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// This method runs after the contract has been deserialized from XML.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Called once after all nodes have been read. Like every type here, each array filled
            // through Append is passed to Trim at this point, so a new repeated field would follow
            // the same pattern.
            reader.Trim(ref this.supportedIdentifierTypeField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    /// <summary>
    /// Extension point of ServiceCapabilities. It holds a list of supported exemption types
    /// followed by arbitrary extension elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class ServiceCapabilitiesExtension : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string[] supportedExemptionTypeField;

        /// <summary>
        /// Holds every child element other than a credential-namespace SupportedExemptionType.
        /// These are written after the exemption types.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute("SupportedExemptionType", Order=0)]
        public string[] SupportedExemptionType {
            get {
                return this.supportedExemptionTypeField;
            }
            set {
                this.supportedExemptionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        /// <summary>
        /// Gets the XML type name for this contract.
        /// </summary>
        protected override string XmlTypeName => "ServiceCapabilitiesExtension";

        /// <summary>
        /// Gets the XML namespace for the XML type of this contract.
        /// </summary>
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/credential/wsdl";

        /// <summary>
        /// Writes the contractâ€™s XML content.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Same loop rule as in ServiceCapabilities: a null or empty array writes nothing,
            // otherwise one element per entry in order.
            if (this.supportedExemptionTypeField != null)
            {
                for (int i = 0; i < this.supportedExemptionTypeField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "SupportedExemptionType", this.supportedExemptionTypeField[i]);
                }
            }

            // Captured extension elements follow the exemption types, matching their Order values.
            writer.WriteAny(this.anyField);
        }
        
        /// <summary>
        /// Reads an XML element from the contractâ€™s content.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // There is no default case returning false. Anything other than a credential-namespace
            // SupportedExemptionType falls through to the catch-all below.
            switch (reader.LocalName)
            {
                case "SupportedExemptionType" when string.Equals(reader.NamespaceUri, "http://www.onvif.org/ver10/credential/wsdl"):
                    reader.Append(ref this.supportedExemptionTypeField, reader.ReadElementText());
                    return true;
            }

            // Every other element, whatever its name or namespace, is read whole and appended to
            // Any, and true is returned, so this type consumes all its children. Example:
            // SupportedExemptionType "A" followed by a v:Foo element leaves SupportedExemptionType
            // as [A] and Any as [Foo].
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// This method runs after the contract has been deserialized from XML.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Both arrays were built through Append, so both are passed to Trim.
            reader.Trim(ref this.supportedExemptionTypeField);
            reader.Trim(ref this.anyField);
        }
    }

    /// <summary>
    /// The root element is named SetCredentialAccessProfiles, without the class's Request suffix.
    /// The message assigns access profiles to the credential named by CredentialToken.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredentialAccessProfiles", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialAccessProfilesRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string credentialTokenField;

        private CredentialAccessProfile[] credentialAccessProfileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CredentialToken {
            get {
                return this.credentialTokenField;
            }
            set {
                this.credentialTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialAccessProfile", Order=1)]
        public CredentialAccessProfile[] CredentialAccessProfile {
            get {
                return this.credentialAccessProfileField;
            }
            set {
                this.credentialAccessProfileField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialAccessProfilesRequest" /> class.
        /// </summary>
        public SetCredentialAccessProfilesRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialAccessProfilesRequest" /> class.
        /// </summary>
        /// <param name="credentialToken">Contains a reference to the credential that this access profile applies to.</param>
        /// <param name="credentialAccessProfile">Sets the parameters for a credential access profile(s).</param>
        public SetCredentialAccessProfilesRequest(string credentialToken, CredentialAccessProfile[] credentialAccessProfile)
        {
            // Both arguments are stored as given. Because the array reference is kept, later
            // changes to the caller's array are seen when the request is written.
            this.credentialTokenField = credentialToken;
            this.credentialAccessProfileField = credentialAccessProfile;
        }

        /// <summary>
        /// Writes the contractâ€™s XML content.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // CredentialToken is written before the profiles, matching Order=0 and Order=1.
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", this.credentialTokenField);
            // A null profile array writes no CredentialAccessProfile elements.
            if (this.credentialAccessProfileField != null)
            {
                for (int i = 0; i < this.credentialAccessProfileField.Length; i++)
                {
                    // Each entry becomes its own element, written with the CredentialAccessProfile
                    // schema type name.
                    writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile", this.credentialAccessProfileField[i], "http://www.onvif.org/ver10/credential/wsdl", "CredentialAccessProfile");
                }
            }
        }
        
        /// <summary>
        /// Reads an XML element from the contractâ€™s content.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // A repeated CredentialToken overwrites the earlier value. Repeated
                // CredentialAccessProfile elements accumulate instead.
                case "CredentialToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                    this.credentialTokenField = reader.ReadElementText();
                    return true;
                case "CredentialAccessProfile" when string.Equals(reader.NamespaceUri, "http://www.onvif.org/ver10/credential/wsdl"):
                    // Each element is read into a fresh CredentialAccessProfile made by the
                    // lambda, then appended in document order.
                    reader.Append(ref this.credentialAccessProfileField, reader.ReadElementObject(() => new CredentialAccessProfile()));
                    return true;
                // Other children, or these names in a different namespace, are not consumed here.
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// This method runs after the contract has been deserialized from XML.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Only the profile array is passed to Trim, because the token is a single string.
            reader.Trim(ref this.credentialAccessProfileField);
        }
    }
    
    /// <summary>
    /// Declares no fields and no overrides, so nothing beyond the root element named here is
    /// modelled for the reply.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredentialAccessProfilesResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialAccessProfilesResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
    
    /// <summary>
    /// Pairs a credential token with one identifier. Both are single values, so this type uses no
    /// Append and needs no EndXmlRead override.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredentialIdentifier", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialIdentifierRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private string credentialTokenField;

        private CredentialIdentifier credentialIdentifierField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CredentialToken {
            get {
                return this.credentialTokenField;
            }
            set {
                this.credentialTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CredentialIdentifier CredentialIdentifier {
            get {
                return this.credentialIdentifierField;
            }
            set {
                this.credentialIdentifierField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialIdentifierRequest" /> class.
        /// </summary>
        public SetCredentialIdentifierRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialIdentifierRequest" /> class.
        /// </summary>
        /// <param name="credentialToken">Contains a reference to the credential that this the identifier applies to.</param>
        /// <param name="credentialIdentifier">Sets the parameters for a credential identifier.</param>
        public SetCredentialIdentifierRequest(string credentialToken, CredentialIdentifier credentialIdentifier)
        {
            // Stored as given, without validation. The identifier object is shared with the
            // caller.
            this.credentialTokenField = credentialToken;
            this.credentialIdentifierField = credentialIdentifier;
        }

        /// <summary>
        /// Writes the contractâ€™s XML content.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/credential/wsdl", "CredentialToken", this.credentialTokenField);
            // The identifier is written after the token, with its schema type name and namespace.
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier", this.credentialIdentifierField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialIdentifier");
        }
        
        /// <summary>
        /// Reads an XML element from the contractâ€™s content.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CredentialToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                    this.credentialTokenField = reader.ReadElementText();
                    return true;
                // A second CredentialIdentifier element replaces the first rather than
                // accumulating.
                case "CredentialIdentifier" when string.Equals(reader.NamespaceUri, "http://www.onvif.org/ver10/credential/wsdl"):
                    this.credentialIdentifierField = reader.ReadElementObject(() => new CredentialIdentifier());
                    return true;
                default:
                    return false;
            }
        }
    }
    
    /// <summary>
    /// Empty reply type; only the root element name and namespace identify it.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredentialIdentifierResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialIdentifierResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
    
    /// <summary>
    /// Carries a single CredentialData element. The root element name drops the class's Request
    /// suffix.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredential", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private CredentialData credentialDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialData CredentialData {
            get {
                return this.credentialDataField;
            }
            set {
                this.credentialDataField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialRequest" /> class.
        /// </summary>
        public SetCredentialRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCredentialRequest" /> class.
        /// </summary>
        /// <param name="credentialData">Sets the parameters for a credential.</param>
        public SetCredentialRequest(CredentialData credentialData)
        {
            this.credentialDataField = credentialData;
        }

        /// <summary>
        /// Writes the contractâ€™s XML content.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The only content written is this one element, tagged with the CredentialData schema
            // type.
            writer.WriteElement("http://www.onvif.org/ver10/credential/wsdl", "CredentialData", this.credentialDataField, "http://www.onvif.org/ver10/credential/wsdl", "CredentialData");
        }
        
        /// <summary>
        /// Reads an XML element from the contractâ€™s content.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Only CredentialData in the credential namespace is taken. A repeat replaces the
                // earlier object, and any other child returns false.
                case "CredentialData" when reader.NamespaceUri == "http://www.onvif.org/ver10/credential/wsdl":
                    this.credentialDataField = reader.ReadElementObject(() => new CredentialData());
                    return true;
                default:
                    return false;
            }
        }
    }
    
    /// <summary>
    /// Empty reply type with no modelled content.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetCredentialResponse", Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public class SetCredentialResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
