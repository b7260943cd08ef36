/*
 * Describes a device's TLS server capabilities, carried mostly as XML attributes plus any number
 * of extension child elements. WriteXmlAttributes and ReadXmlAttribute map seven attributes in
 * both directions. Each of the three optional booleans is paired with a Specified flag: reading
 * sets the flag and writing checks it. ReadXmlElement collects every child element, whatever its
 * name, into Any, WriteXmlContent writes them back, and EndXmlRead finishes that array after
 * reading. XmlTypeName and XmlTypeNamespace supply the type's XML name and namespace.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class TLSServerCapabilities : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Extension elements kept as DOM nodes. They are appended one at a time while reading and
        /// then passed to Trim in EndXmlRead.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <summary>
        /// Held as an array but carried as a single attribute. The writer's JoinList and the
        /// reader's SplitList convert between the two forms.
        /// </summary>
        private string[] tLSServerSupportedField;

        private bool enabledVersionsSupportedField;

        /// <summary>
        /// Becomes true when ReadXmlAttribute finds the attribute, or when a caller sets it through
        /// the property. While it is false, EnabledVersionsSupported is left out of the output even
        /// if its value is true.
        /// </summary>
        private bool enabledVersionsSupportedFieldSpecified;

        /// <summary>
        /// Kept as a string, not a number, so the text passes through reading and writing
        /// unchanged. Nothing here checks that it is a positive integer.
        /// </summary>
        private string maximumNumberOfTLSCertificationPathsField;

        private bool tLSClientAuthSupportedField;

        private bool tLSClientAuthSupportedFieldSpecified;

        private bool cnMapsToUserSupportedField;

        private bool cnMapsToUserSupportedFieldSpecified;

        /// <summary>
        /// Also kept as raw text. This class does not enforce the nonNegativeInteger data type
        /// declared on the property.
        /// </summary>
        private string maximumNumberOfTLSCertificationPathValidationPoliciesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] TLSServerSupported
        {
            get
            {
                return this.tLSServerSupportedField;
            }
            set
            {
                this.tLSServerSupportedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnabledVersionsSupported
        {
            get
            {
                return this.enabledVersionsSupportedField;
            }
            set
            {
                this.enabledVersionsSupportedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledVersionsSupportedSpecified
        {
            get
            {
                return this.enabledVersionsSupportedFieldSpecified;
            }
            set
            {
                this.enabledVersionsSupportedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfTLSCertificationPaths
        {
            get
            {
                return this.maximumNumberOfTLSCertificationPathsField;
            }
            set
            {
                this.maximumNumberOfTLSCertificationPathsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TLSClientAuthSupported
        {
            get
            {
                return this.tLSClientAuthSupportedField;
            }
            set
            {
                this.tLSClientAuthSupportedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TLSClientAuthSupportedSpecified
        {
            get
            {
                return this.tLSClientAuthSupportedFieldSpecified;
            }
            set
            {
                this.tLSClientAuthSupportedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CnMapsToUserSupported
        {
            get
            {
                return this.cnMapsToUserSupportedField;
            }
            set
            {
                this.cnMapsToUserSupportedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CnMapsToUserSupportedSpecified
        {
            get
            {
                return this.cnMapsToUserSupportedFieldSpecified;
            }
            set
            {
                this.cnMapsToUserSupportedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfTLSCertificationPathValidationPolicies
        {
            get
            {
                return this.maximumNumberOfTLSCertificationPathValidationPoliciesField;
            }
            set
            {
                this.maximumNumberOfTLSCertificationPathValidationPoliciesField = value;
            }
        }

        /// <summary>
        /// String.Intern makes every call return the same string instance for the type name.
        /// </summary>
        protected override global::System.String XmlTypeName => global::System.String.Intern(@"TLSServerCapabilities");

        protected override global::System.String XmlTypeNamespace => global::System.String.Intern(@"http://www.onvif.org/ver10/advancedsecurity/wsdl");

        /// <summary>
        /// Attributes are written with a null namespace, which matches the read side: it accepts
        /// only attributes that have no namespace. TLSServerSupported and the two integer strings
        /// are handed to WriteAttributeString with no condition. The three booleans are written
        /// only when their Specified flag is true.
        /// </summary>
        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAttributeString(null, @"TLSServerSupported", writer.JoinList(this.tLSServerSupportedField));
            // Example: if EnabledVersionsSupported is true but EnabledVersionsSupportedSpecified
            // is false, this branch is skipped and no EnabledVersionsSupported attribute appears.
            if (this.enabledVersionsSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, @"EnabledVersionsSupported", writer.ToXml(this.enabledVersionsSupportedField));
            }
            writer.WriteAttributeString(null, @"MaximumNumberOfTLSCertificationPaths", this.maximumNumberOfTLSCertificationPathsField);
            if (this.tLSClientAuthSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, @"TLSClientAuthSupported", writer.ToXml(this.tLSClientAuthSupportedField));
            }
            if (this.cnMapsToUserSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, @"CnMapsToUserSupported", writer.ToXml(this.cnMapsToUserSupportedField));
            }
            writer.WriteAttributeString(null, @"MaximumNumberOfTLSCertificationPathValidationPolicies", this.maximumNumberOfTLSCertificationPathValidationPoliciesField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// An attribute is matched only when its name fits and its namespace is null or empty. A
        /// prefixed attribute with the same local name therefore falls to default and returns
        /// false. Each boolean case sets its Specified flag in the same step, so a value read from
        /// XML is written again on output.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"TLSServerSupported" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    // SplitList turns the single attribute string into the array that JoinList
                    // rebuilds when writing.
                    this.tLSServerSupportedField = reader.SplitList(reader.AttributeValue);
                    return true;
                case @"EnabledVersionsSupported" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    this.enabledVersionsSupportedField = reader.ToBoolean(reader.AttributeValue);
                    this.enabledVersionsSupportedFieldSpecified = true;
                    return true;
                case @"MaximumNumberOfTLSCertificationPaths" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    this.maximumNumberOfTLSCertificationPathsField = reader.AttributeValue;
                    return true;
                case @"TLSClientAuthSupported" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    this.tLSClientAuthSupportedField = reader.ToBoolean(reader.AttributeValue);
                    this.tLSClientAuthSupportedFieldSpecified = true;
                    return true;
                case @"CnMapsToUserSupported" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    this.cnMapsToUserSupportedField = reader.ToBoolean(reader.AttributeValue);
                    this.cnMapsToUserSupportedFieldSpecified = true;
                    return true;
                case @"MaximumNumberOfTLSCertificationPathValidationPolicies" when global::System.String.IsNullOrEmpty(reader.NamespaceUri):
                    this.maximumNumberOfTLSCertificationPathValidationPoliciesField = reader.AttributeValue;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Claims every child element, so this method never returns false. Each child is read as a
        /// whole element and appended to Any in the order it is met.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs once reading is finished and passes Any to Trim by reference, completing the array
        /// that Append grew.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
