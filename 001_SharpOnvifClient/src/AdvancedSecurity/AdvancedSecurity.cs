/*
 * Defines request and response message types that map ONVIF advanced-security operations to XML
 * elements in one shared namespace, each one deriving from XmlContract. Each type keeps one
 * private field behind a plain property. WriteXmlContent puts that field out as a single child
 * element. ReadXmlElement is called with the reader positioned on an element and stores the value
 * only when both the local name and the namespace match. Request types for operations with no
 * input declare no field and override neither method, so they carry only the root name set by
 * XmlRoot.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Request carrying one policy identifier; it pairs with GetCertPathValidationPolicyResponse
    /// below, which carries the policy object itself.
    /// </summary>
    [XmlRoot("GetCertPathValidationPolicy", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertPathValidationPolicyRequest : XmlContract
    {
        /// <summary>
        /// Holds the identifier for both directions: the setter and constructor fill it before
        /// writing, and ReadXmlElement fills it when parsing.
        /// </summary>
        private string certPathValidationPolicyIDField;

        /// <summary>
        /// Order and DataType are read by XmlSerializer only; the hand-written WriteXmlContent
        /// below passes the string through as-is and does not check it against the NCName form.
        /// </summary>
        [XmlElement(Order = 0, DataType="NCName")]
        public string CertPathValidationPolicyID
        {
            get
            {
                return this.certPathValidationPolicyIDField;
            }
            set
            {
                this.certPathValidationPolicyIDField = value;
            }
        }

        /// <summary>
        /// A public parameterless constructor lets XmlSerializer and factory lambdas such as ()
        /// =&gt; new T() create an empty instance before fields are read in.
        /// </summary>
        public GetCertPathValidationPolicyRequest()
        {
        }

        /// <summary>
        /// Stores the identifier directly with no validation, so null or an empty string is kept as
        /// given.
        /// </summary>
        public GetCertPathValidationPolicyRequest(string certPathValidationPolicyID)
        {
            this.certPathValidationPolicyIDField = certPathValidationPolicyID;
        }

        /// <summary>
        /// Writes exactly one child element; its namespace and local name must match the pair
        /// tested in ReadXmlElement, or a written message would not read back into the same field.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", this.certPathValidationPolicyIDField);
        }

        /// <summary>
        /// Returns true only after it has consumed the current element's text, and false when the
        /// element is not this type's one field, leaving that element unread by this method.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both tests use ordinal, case-sensitive string equality, so an element with the right
            // name in another namespace, or a name differing only in letter case, is not taken.
            if (reader.LocalName == "CertPathValidationPolicyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // Each matching element overwrites the field, so if the identifier appears twice
                // the later value is the one kept.
                this.certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            }

            // False also covers an unmatched element, in which case the field keeps its earlier
            // value, null unless set before.
            return false;
        }
    }

    /// <summary>
    /// Response wrapping a complex CertPathValidationPolicy object rather than text, so it uses
    /// WriteElement and ReadElementObject instead of the string helpers.
    /// </summary>
    [XmlRoot("GetCertPathValidationPolicyResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertPathValidationPolicyResponse : XmlContract
    {
        /// <summary>
        /// Stays null when the response holds no matching element, since nothing else assigns it.
        /// </summary>
        private CertPathValidationPolicy certPathValidationPolicyField;

        [XmlElement(Order = 0)]
        public CertPathValidationPolicy CertPathValidationPolicy
        {
            get
            {
                return this.certPathValidationPolicyField;
            }
            set
            {
                this.certPathValidationPolicyField = value;
            }
        }

        public GetCertPathValidationPolicyResponse()
        {
        }

        public GetCertPathValidationPolicyResponse(CertPathValidationPolicy certPathValidationPolicy)
        {
            this.certPathValidationPolicyField = certPathValidationPolicy;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The first namespace and name pair name the element; the second pair passes the
            // schema type name, which here happens to equal the element name.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy", this.certPathValidationPolicyField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicy");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertPathValidationPolicy" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // The factory hands ReadElementObject a fresh CertPathValidationPolicy to fill,
                // and the object it returns replaces any earlier value in the field.
                this.certPathValidationPolicyField = reader.ReadElementObject(() => new CertPathValidationPolicy());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request naming one certificate by identifier; the write and read paths match the policy
    /// request above, with only the element name changed.
    /// </summary>
    [XmlRoot("GetCertificate", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertificateRequest : XmlContract
    {
        private string certificateIDField;

        [XmlElement(Order = 0, DataType="NCName")]
        public string CertificateID
        {
            get
            {
                return this.certificateIDField;
            }
            set
            {
                this.certificateIDField = value;
            }
        }

        public GetCertificateRequest()
        {
        }

        public GetCertificateRequest(string certificateID)
        {
            this.certificateIDField = certificateID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name CertificateID must stay in step with the test in ReadXmlElement
            // below.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateID", this.certificateIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.certificateIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response carrying one certificate object of the project's X509Certificate type.
    /// </summary>
    [XmlRoot("GetCertificateResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertificateResponse : XmlContract
    {
        private X509Certificate certificateField;

        [XmlElement(Order = 0)]
        public X509Certificate Certificate
        {
            get
            {
                return this.certificateField;
            }
            set
            {
                this.certificateField = value;
            }
        }

        public GetCertificateResponse()
        {
        }

        public GetCertificateResponse(X509Certificate certificate)
        {
            this.certificateField = certificate;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Here the element name (Certificate) and the type name (X509Certificate) differ, so
            // an edit has to change the right pair: the reader matches only the element name.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Certificate", this.certificateField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "X509Certificate");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Certificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // The element's content is parsed into a new X509Certificate produced by the
                // factory.
                this.certificateField = reader.ReadElementObject(() => new X509Certificate());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request naming one certification path by identifier.
    /// </summary>
    [XmlRoot("GetCertificationPath", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertificationPathRequest : XmlContract
    {
        private string certificationPathIDField;

        [XmlElement(Order = 0, DataType="NCName")]
        public string CertificationPathID
        {
            get
            {
                return this.certificationPathIDField;
            }
            set
            {
                this.certificationPathIDField = value;
            }
        }

        public GetCertificationPathRequest()
        {
        }

        public GetCertificationPathRequest(string certificationPathID)
        {
            this.certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes the identifier as text under the name CertificationPathID, which
            // ReadXmlElement tests for.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", this.certificationPathIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificationPathID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.certificationPathIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response carrying the certification path object named by the request above.
    /// </summary>
    [XmlRoot("GetCertificationPathResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCertificationPathResponse : XmlContract
    {
        private CertificationPath certificationPathField;

        [XmlElement(Order = 0)]
        public CertificationPath CertificationPath
        {
            get
            {
                return this.certificationPathField;
            }
            set
            {
                this.certificationPathField = value;
            }
        }

        public GetCertificationPathResponse()
        {
        }

        public GetCertificationPathResponse(CertificationPath certificationPath)
        {
            this.certificationPathField = certificationPath;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPath", this.certificationPathField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPath");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificationPath" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // A second matching element would replace the object parsed from the first rather
                // than merge with it.
                this.certificationPathField = reader.ReadElementObject(() => new CertificationPath());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// The operation takes no input, so this type declares no field and overrides neither
    /// WriteXmlContent nor ReadXmlElement.
    /// </summary>
    [XmlRoot("GetClientAuthenticationRequired", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetClientAuthenticationRequiredRequest : XmlContract
    {
        public GetClientAuthenticationRequiredRequest()
        {
        }
    }

    [XmlRoot("GetClientAuthenticationRequiredResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetClientAuthenticationRequiredResponse : XmlContract
    {
        /// <summary>
        /// As a bool this field defaults to false, so a response with no matching element reads the
        /// same as one that states false.
        /// </summary>
        private bool clientAuthenticationRequiredField;

        /// <summary>
        /// The property name starts in lower case so that it matches the element name
        /// clientAuthenticationRequired exactly.
        /// </summary>
        [XmlElement(Order = 0)]
        public bool clientAuthenticationRequired
        {
            get
            {
                return this.clientAuthenticationRequiredField;
            }
            set
            {
                this.clientAuthenticationRequiredField = value;
            }
        }

        public GetClientAuthenticationRequiredResponse()
        {
        }

        public GetClientAuthenticationRequiredResponse(bool clientAuthenticationRequired)
        {
            this.clientAuthenticationRequiredField = clientAuthenticationRequired;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The bool goes through writer.ToXml to become text before it is written as the
            // element's string content.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "clientAuthenticationRequired", writer.ToXml(this.clientAuthenticationRequiredField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "clientAuthenticationRequired" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // Reading reverses the write: the element text is read first, then converted back
                // to a bool by reader.ToBoolean.
                this.clientAuthenticationRequiredField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request with no input, handled like the other parameterless requests.
    /// </summary>
    [XmlRoot("GetCnMapsToUser", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCnMapsToUserRequest : XmlContract
    {
        public GetCnMapsToUserRequest()
        {
        }
    }

    [XmlRoot("GetCnMapsToUserResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCnMapsToUserResponse : XmlContract
    {
        /// <summary>
        /// Defaults to false when the response has no cnMapsToUser element.
        /// </summary>
        private bool cnMapsToUserField;

        [XmlElement(Order = 0)]
        public bool cnMapsToUser
        {
            get
            {
                return this.cnMapsToUserField;
            }
            set
            {
                this.cnMapsToUserField = value;
            }
        }

        public GetCnMapsToUserResponse()
        {
        }

        public GetCnMapsToUserResponse(bool cnMapsToUser)
        {
            this.cnMapsToUserField = cnMapsToUser;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Same bool-to-text path as clientAuthenticationRequired above, through writer.ToXml.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "cnMapsToUser", writer.ToXml(this.cnMapsToUserField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "cnMapsToUser" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.cnMapsToUserField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request naming one 802.1X configuration by identifier.
    /// </summary>
    [XmlRoot("GetDot1XConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetDot1XConfigurationRequest : XmlContract
    {
        private string dot1XIDField;

        [XmlElement(Order = 0, DataType="NCName")]
        public string Dot1XID
        {
            get
            {
                return this.dot1XIDField;
            }
            set
            {
                this.dot1XIDField = value;
            }
        }

        public GetDot1XConfigurationRequest()
        {
        }

        public GetDot1XConfigurationRequest(string dot1XID)
        {
            this.dot1XIDField = dot1XID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name Dot1XID is the same one the network-interface response further down
            // reads and writes, so both types use the same identifier element.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XID", this.dot1XIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.dot1XIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response carrying the full Dot1XConfiguration object for the requested identifier.
    /// </summary>
    [XmlRoot("GetDot1XConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetDot1XConfigurationResponse : XmlContract
    {
        private Dot1XConfiguration dot1XConfigurationField;

        [XmlElement(Order = 0)]
        public Dot1XConfiguration Dot1XConfiguration
        {
            get
            {
                return this.dot1XConfigurationField;
            }
            set
            {
                this.dot1XConfigurationField = value;
            }
        }

        public GetDot1XConfigurationResponse()
        {
        }

        public GetDot1XConfigurationResponse(Dot1XConfiguration dot1XConfiguration)
        {
            this.dot1XConfigurationField = dot1XConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XConfiguration", this.dot1XConfigurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // A new Dot1XConfiguration is made and filled each time a matching element is
                // read.
                this.dot1XConfigurationField = reader.ReadElementObject(() => new Dot1XConfiguration());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request with no input, so its only data is the root name.
    /// </summary>
    [XmlRoot("GetEnabledTLSVersions", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetEnabledTLSVersionsRequest : XmlContract
    {
        public GetEnabledTLSVersionsRequest()
        {
        }
    }

    [XmlRoot("GetEnabledTLSVersionsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetEnabledTLSVersionsResponse : XmlContract
    {
        /// <summary>
        /// Several version strings are held in one array; null means none has been set or read.
        /// </summary>
        private string[] versionsField;

        [XmlElement(Order = 0)]
        public string[] Versions
        {
            get
            {
                return this.versionsField;
            }
            set
            {
                this.versionsField = value;
            }
        }

        public GetEnabledTLSVersionsResponse()
        {
        }

        public GetEnabledTLSVersionsResponse(string[] versions)
        {
            this.versionsField = versions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The whole array is joined by writer.JoinList into one text value and written as a
            // single Versions element, not as one element per entry.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Versions", writer.JoinList(this.versionsField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Versions" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // reader.SplitList turns the single text value back into an array, so whatever
                // separator JoinList writes must be one SplitList splits on.
                this.versionsField = reader.SplitList(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request with no input for reading the JWT settings.
    /// </summary>
    [XmlRoot("GetJWTConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetJWTConfigurationRequest : XmlContract
    {
        public GetJWTConfigurationRequest()
        {
        }
    }

    [XmlRoot("GetJWTConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetJWTConfigurationResponse : XmlContract
    {
        /// <summary>
        /// The field is named for the Configuration element, not the JWTConfiguration type it
        /// holds.
        /// </summary>
        private JWTConfiguration configurationField;

        [XmlElement(Order = 0)]
        public JWTConfiguration Configuration
        {
            get
            {
                return this.configurationField;
            }
            set
            {
                this.configurationField = value;
            }
        }

        public GetJWTConfigurationResponse()
        {
        }

        public GetJWTConfigurationResponse(JWTConfiguration configuration)
        {
            this.configurationField = configuration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is Configuration while the type name is JWTConfiguration, so
            // ReadXmlElement matches on Configuration.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "JWTConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.configurationField = reader.ReadElementObject(() => new JWTConfiguration());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request naming one key by identifier; GetPrivateKeyStatusRequest below has the same shape
    /// and element name.
    /// </summary>
    [XmlRoot("GetKeyStatus", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetKeyStatusRequest : XmlContract
    {
        private string keyIDField;

        [XmlElement(Order = 0, DataType="NCName")]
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

        public GetKeyStatusRequest()
        {
        }

        public GetKeyStatusRequest(string keyID)
        {
            this.keyIDField = keyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", this.keyIDField);
        }

        /// <summary>
        /// Matches KeyID in the advanced-security namespace only, with the same ordinal comparison
        /// as the other readers.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "KeyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.keyIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response whose status arrives as plain text; no conversion or check of the value is done
    /// here.
    /// </summary>
    [XmlRoot("GetKeyStatusResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetKeyStatusResponse : XmlContract
    {
        private string keyStatusField;

        [XmlElement(Order = 0)]
        public string KeyStatus
        {
            get
            {
                return this.keyStatusField;
            }
            set
            {
                this.keyStatusField = value;
            }
        }

        public GetKeyStatusResponse()
        {
        }

        public GetKeyStatusResponse(string keyStatus)
        {
            this.keyStatusField = keyStatus;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyStatus", this.keyStatusField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "KeyStatus" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // The raw element text is stored unchanged in keyStatusField.
                this.keyStatusField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request whose input element is named token.
    /// </summary>
    [XmlRoot("GetNetworkInterfaceDot1XConfiguration", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetNetworkInterfaceDot1XConfigurationRequest : XmlContract
    {
        private string tokenField;

        /// <summary>
        /// Unlike the identifier fields elsewhere in this file, this XmlElement attribute sets no
        /// NCName DataType, and the property name is lower case to match the element name.
        /// </summary>
        [XmlElement(Order = 0)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        public GetNetworkInterfaceDot1XConfigurationRequest()
        {
        }

        public GetNetworkInterfaceDot1XConfigurationRequest(string token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "token", this.tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "token" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response returning a Dot1XID, the same identifier that GetDot1XConfigurationRequest takes as
    /// input.
    /// </summary>
    [XmlRoot("GetNetworkInterfaceDot1XConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetNetworkInterfaceDot1XConfigurationResponse : XmlContract
    {
        private string dot1XIDField;

        [XmlElement(Order = 0, DataType="NCName")]
        public string Dot1XID
        {
            get
            {
                return this.dot1XIDField;
            }
            set
            {
                this.dot1XIDField = value;
            }
        }

        public GetNetworkInterfaceDot1XConfigurationResponse()
        {
        }

        public GetNetworkInterfaceDot1XConfigurationResponse(string dot1XID)
        {
            this.dot1XIDField = dot1XID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Dot1XID", this.dot1XIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.dot1XIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Same layout as GetKeyStatusRequest, with KeyID as the single element, but under its own
    /// XmlRoot name.
    /// </summary>
    [XmlRoot("GetPrivateKeyStatus", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetPrivateKeyStatusRequest : XmlContract
    {
        private string keyIDField;

        [XmlElement(Order = 0, DataType="NCName")]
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

        public GetPrivateKeyStatusRequest()
        {
        }

        public GetPrivateKeyStatusRequest(string keyID)
        {
            this.keyIDField = keyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", this.keyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "KeyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.keyIDField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    [XmlRoot("GetPrivateKeyStatusResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetPrivateKeyStatusResponse : XmlContract
    {
        /// <summary>
        /// Defaults to false, so a response without a hasPrivateKey element reads as false.
        /// </summary>
        private bool hasPrivateKeyField;

        [XmlElement(Order = 0)]
        public bool hasPrivateKey
        {
            get
            {
                return this.hasPrivateKeyField;
            }
            set
            {
                this.hasPrivateKeyField = value;
            }
        }

        public GetPrivateKeyStatusResponse()
        {
        }

        public GetPrivateKeyStatusResponse(bool hasPrivateKey)
        {
            this.hasPrivateKeyField = hasPrivateKey;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Converted with writer.ToXml before being written as the element text.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "hasPrivateKey", writer.ToXml(this.hasPrivateKeyField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "hasPrivateKey" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.hasPrivateKeyField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request with no input for reading the service capabilities.
    /// </summary>
    [XmlRoot("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
        public GetServiceCapabilitiesRequest()
        {
        }
    }

    [XmlRoot("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract
    {
        /// <summary>
        /// Holds the project's Capabilities object, null until a matching element is read or a
        /// value is set.
        /// </summary>
        private Capabilities capabilitiesField;

        [XmlElement(Order = 0)]
        public Capabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse()
        {
        }

        public GetServiceCapabilitiesResponse(Capabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Element name and type name are both Capabilities here.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Capabilities" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                // A new Capabilities instance made by the factory receives the parsed content and
                // replaces the field's earlier value.
                this.capabilitiesField = reader.ReadElementObject(() => new Capabilities());
                return true;
            }

            return false;
        }
    }
}
