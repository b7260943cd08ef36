/*
 * Defines request and response messages for several device-service operations: adding scopes,
 * creating and deleting certificates, 802.1X and storage configurations, users, user roles and geo
 * locations. It also defines the DeviceServiceCapabilities type and a GetAccessPolicy request with
 * no fields. Every type derives from XmlContract. WriteXmlContent emits its fields in their
 * declared Order, and ReadXmlElement checks the reader's current element by local name and
 * namespace and fills the matching field. Repeated elements are gathered into an array with
 * reader.Append, and EndXmlRead then passes that array to reader.Trim. Optional dates are paired
 * with a Specified flag that alone decides whether the date is written.
 */
namespace SharpOnvifClient.DeviceMgmt
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using Onvif = SharpOnvifCommon.Onvif;

    [XmlRoot("AddScopes", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class AddScopesRequest : XmlContract
    {
        /// <summary>
        /// Scope URIs for the request: a null array and an empty array both produce no ScopeItem
        /// elements on writing.
        /// </summary>
        private string[] scopeItemField;

        [XmlElement("ScopeItem", Order = 0, DataType = "anyURI")]
        public string[] ScopeItem
        {
            get { return scopeItemField; }
            set { scopeItemField = value; }
        }
        
        public AddScopesRequest()
        {
        }

        public AddScopesRequest(string[] scopeItem)
        {
            scopeItemField = scopeItem;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array is skipped, and each entry becomes its own ScopeItem element in array
            // order, so two scopes give two sibling elements.
            if (scopeItemField != null)
            {
                for (int i = 0; i < scopeItemField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ScopeItem", scopeItemField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "ScopeItem" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Each ScopeItem read adds one entry to the array through the ref argument, so
                // repeated elements build up in document order instead of replacing one another.
                reader.Append(ref scopeItemField, reader.ReadElementText());
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Hands the array that Append built to Trim once reading ends; any new repeated field
            // read with Append needs the same pairing here.
            reader.Trim(ref scopeItemField);
        }
    }

    [XmlRoot("AddScopesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class AddScopesResponse : XmlContract
    {
        public AddScopesResponse()
        {
        }

    }

    [XmlRoot("CreateCertificate", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateCertificateRequest : XmlContract
    {
        private string certificateIDField;

        private string subjectField;

        private System.DateTime validNotBeforeField;

        /// <summary>
        /// DateTime cannot be null, so this flag, not the date value, decides whether
        /// ValidNotBefore is written.
        /// </summary>
        private bool validNotBeforeFieldSpecified;

        private System.DateTime validNotAfterField;

        private bool validNotAfterFieldSpecified;

        [XmlElement(Order = 0, DataType = "token")]
        public string CertificateID
        {
            get { return certificateIDField; }
            set { certificateIDField = value; }
        }

        [XmlElement(Order = 1)]
        public string Subject
        {
            get { return subjectField; }
            set { subjectField = value; }
        }

        /// <summary>
        /// Setting ValidNotBefore does not set ValidNotBeforeSpecified; after the parameterless
        /// constructor the flag must be set as well, or the date is left out of the XML.
        /// </summary>
        [XmlElement(Order = 2)]
        public System.DateTime ValidNotBefore
        {
            get { return validNotBeforeField; }
            set { validNotBeforeField = value; }
        }

        [XmlIgnore]
        public bool ValidNotBeforeSpecified
        {
            get { return validNotBeforeFieldSpecified; }
            set { validNotBeforeFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public System.DateTime ValidNotAfter
        {
            get { return validNotAfterField; }
            set { validNotAfterField = value; }
        }

        [XmlIgnore]
        public bool ValidNotAfterSpecified
        {
            get { return validNotAfterFieldSpecified; }
            set { validNotAfterFieldSpecified = value; }
        }
        
        /// <summary>
        /// Both Specified flags stay false here, so neither date is written until its flag is set.
        /// </summary>
        public CreateCertificateRequest()
        {
        }

        /// <summary>
        /// Marks both dates as specified, so both are written, even when default(DateTime) was
        /// passed, unless the flags are cleared later.
        /// </summary>
        public CreateCertificateRequest(string certificateID, string subject, System.DateTime validNotBefore, System.DateTime validNotAfter)
        {
            certificateIDField = certificateID;
            subjectField = subject;
            validNotBeforeField = validNotBefore;
            validNotBeforeFieldSpecified = true;
            validNotAfterField = validNotAfter;
            validNotAfterFieldSpecified = true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // CertificateID and Subject are written without any check, ahead of the two dates,
            // following Order values 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertificateID", certificateIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Subject", subjectField);
            if (validNotBeforeFieldSpecified)
            {
                // writer.ToXml turns the DateTime into element text; reading uses
                // reader.ToDateTime for the reverse step.
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ValidNotBefore", writer.ToXml(validNotBeforeField));
            }
            if (validNotAfterFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ValidNotAfter", writer.ToXml(validNotAfterField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching goes by local name first and namespace second, so these elements are
            // accepted in any order; a known name in a foreign namespace breaks out of the switch
            // and yields false.
            switch(reader.LocalName)
            {
                case "CertificateID":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        certificateIDField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Subject":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        subjectField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ValidNotBefore":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        validNotBeforeField = reader.ToDateTime(reader.ReadElementText());
                        // Reading a date also sets its flag, so a message that is read and then
                        // written again keeps the element; a date missing from the input leaves
                        // its flag unchanged.
                        validNotBeforeFieldSpecified = true;
                        return true;
                    }
                    break;
                case "ValidNotAfter":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        validNotAfterField = reader.ToDateTime(reader.ReadElementText());
                        validNotAfterFieldSpecified = true;
                        return true;
                    }
                    break;
            }

            return false;
        }
    }

    [XmlRoot("CreateCertificateResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateCertificateResponse : XmlContract
    {
        /// <summary>
        /// The device's certificate returned by the call, typed from the shared schema namespace.
        /// </summary>
        private Onvif.Certificate nvtCertificateField;

        [XmlElement(Order = 0)]
        public Onvif.Certificate NvtCertificate
        {
            get { return nvtCertificateField; }
            set { nvtCertificateField = value; }
        }
        
        public CreateCertificateResponse()
        {
        }

        public CreateCertificateResponse(Onvif.Certificate nvtCertificate)
        {
            nvtCertificateField = nvtCertificate;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named in the device WSDL namespace and typed as Certificate from the
            // schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NvtCertificate", nvtCertificateField, "http://www.onvif.org/ver10/schema", "Certificate");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "NvtCertificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The lambda gives ReadElementObject a fresh Certificate to fill; a second
                // NvtCertificate element would replace the first one, because this is a plain
                // assignment.
                nvtCertificateField = reader.ReadElementObject(() => new Onvif.Certificate());
                return true;
            }

            return false;
        }
    }

    [XmlRoot("CreateDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateDot1XConfigurationRequest : XmlContract
    {
        private Onvif.Dot1XConfiguration dot1XConfigurationField;

        [XmlElement(Order = 0)]
        public Onvif.Dot1XConfiguration Dot1XConfiguration
        {
            get { return dot1XConfigurationField; }
            set { dot1XConfigurationField = value; }
        }
        
        public CreateDot1XConfigurationRequest()
        {
        }

        public CreateDot1XConfigurationRequest(Onvif.Dot1XConfiguration dot1XConfiguration)
        {
            dot1XConfigurationField = dot1XConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Device WSDL element name with the schema's Dot1XConfiguration type, the same pattern
            // as the certificate response.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfiguration", dot1XConfigurationField, "http://www.onvif.org/ver10/schema", "Dot1XConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Only one Dot1XConfiguration is kept; a later matching element overwrites an
                // earlier one.
                dot1XConfigurationField = reader.ReadElementObject(() => new Onvif.Dot1XConfiguration());
                return true;
            }

            return false;
        }
    }

    [XmlRoot("CreateDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateDot1XConfigurationResponse : XmlContract
    {
        public CreateDot1XConfigurationResponse()
        {
        }

    }

    [XmlRoot("CreateStorageConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateStorageConfigurationRequest : XmlContract
    {
        private StorageConfigurationData storageConfigurationField;

        [XmlElement(Order = 0)]
        public StorageConfigurationData StorageConfiguration
        {
            get { return storageConfigurationField; }
            set { storageConfigurationField = value; }
        }
        
        public CreateStorageConfigurationRequest()
        {
        }

        public CreateStorageConfigurationRequest(StorageConfigurationData storageConfiguration)
        {
            storageConfigurationField = storageConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Unlike the schema-typed fields nearby, StorageConfigurationData is named in the
            // device WSDL namespace both as element and as type.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "StorageConfiguration", storageConfigurationField, "http://www.onvif.org/ver10/device/wsdl", "StorageConfigurationData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "StorageConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                storageConfigurationField = reader.ReadElementObject(() => new StorageConfigurationData());
                return true;
            }

            return false;
        }
    }

    [XmlRoot("CreateStorageConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateStorageConfigurationResponse : XmlContract
    {
        private string tokenField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get { return tokenField; }
            set { tokenField = value; }
        }
        
        public CreateStorageConfigurationResponse()
        {
        }

        public CreateStorageConfigurationResponse(string token)
        {
            tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The call is made whether or not Token is null; what a null value yields is up to the
            // writer.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The token is taken as raw element text, with no conversion.
                tokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    [XmlRoot("CreateUsers", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateUsersRequest : XmlContract
    {
        /// <summary>
        /// Users to create, each written as a separate User element.
        /// </summary>
        private Onvif.User[] userField;

        [XmlElement("User", Order = 0)]
        public Onvif.User[] User
        {
            get { return userField; }
            set { userField = value; }
        }
        
        public CreateUsersRequest()
        {
        }

        public CreateUsersRequest(Onvif.User[] user)
        {
            userField = user;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (userField != null)
            {
                for (int i = 0; i < userField.Length; i++)
                {
                    // Each User is written as its own element typed by the schema's User type, and
                    // a null array writes nothing.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "User", userField[i], "http://www.onvif.org/ver10/schema", "User");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "User" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Each User element read becomes a new User object appended to the array, keeping
                // document order.
                reader.Append(ref userField, reader.ReadElementObject(() => new Onvif.User()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Pairs with the Append calls above, the same as for scopes; removing it would leave
            // the array exactly as Append left it.
            reader.Trim(ref userField);
        }
    }

    [XmlRoot("CreateUsersResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class CreateUsersResponse : XmlContract
    {
        public CreateUsersResponse()
        {
        }

    }

    [XmlRoot("DeleteCertificates", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteCertificatesRequest : XmlContract
    {
        /// <summary>
        /// Certificate IDs to delete; one CertificateID element per entry.
        /// </summary>
        private string[] certificateIDField;

        [XmlElement("CertificateID", Order = 0, DataType = "token")]
        public string[] CertificateID
        {
            get { return certificateIDField; }
            set { certificateIDField = value; }
        }
        
        public DeleteCertificatesRequest()
        {
        }

        public DeleteCertificatesRequest(string[] certificateID)
        {
            certificateIDField = certificateID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (certificateIDField != null)
            {
                for (int i = 0; i < certificateIDField.Length; i++)
                {
                    // One element per ID, so deleting three certificates writes three
                    // CertificateID siblings.
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertificateID", certificateIDField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateID" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Repeated CertificateID elements are collected one by one into the array.
                reader.Append(ref certificateIDField, reader.ReadElementText());
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref certificateIDField);
        }
    }

    [XmlRoot("DeleteCertificatesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteCertificatesResponse : XmlContract
    {
        public DeleteCertificatesResponse()
        {
        }

    }

    [XmlRoot("DeleteDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteDot1XConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Tokens of the 802.1X configurations to delete, written as repeated elements.
        /// </summary>
        private string[] dot1XConfigurationTokenField;

        [XmlElement("Dot1XConfigurationToken", Order = 0)]
        public string[] Dot1XConfigurationToken
        {
            get { return dot1XConfigurationTokenField; }
            set { dot1XConfigurationTokenField = value; }
        }
        
        public DeleteDot1XConfigurationRequest()
        {
        }

        public DeleteDot1XConfigurationRequest(string[] dot1XConfigurationToken)
        {
            dot1XConfigurationTokenField = dot1XConfigurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (dot1XConfigurationTokenField != null)
            {
                for (int i = 0; i < dot1XConfigurationTokenField.Length; i++)
                {
                    // Each token becomes a separate Dot1XConfigurationToken element, and a null
                    // array writes none.
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Dot1XConfigurationToken", dot1XConfigurationTokenField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Dot1XConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Appends each token read, in document order.
                reader.Append(ref dot1XConfigurationTokenField, reader.ReadElementText());
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref dot1XConfigurationTokenField);
        }
    }

    [XmlRoot("DeleteDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteDot1XConfigurationResponse : XmlContract
    {
        public DeleteDot1XConfigurationResponse()
        {
        }

    }

    [XmlRoot("DeleteGeoLocation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteGeoLocationRequest : XmlContract
    {
        /// <summary>
        /// Locations to delete, each a schema LocationEntity.
        /// </summary>
        private Onvif.LocationEntity[] locationField;

        [XmlElement("Location", Order = 0)]
        public Onvif.LocationEntity[] Location
        {
            get { return locationField; }
            set { locationField = value; }
        }
        
        public DeleteGeoLocationRequest()
        {
        }

        public DeleteGeoLocationRequest(Onvif.LocationEntity[] location)
        {
            locationField = location;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (locationField != null)
            {
                for (int i = 0; i < locationField.Length; i++)
                {
                    // The element is named in the device WSDL namespace and typed as
                    // LocationEntity from the schema namespace, one per array entry.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Location", locationField[i], "http://www.onvif.org/ver10/schema", "LocationEntity");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Location" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // A fresh LocationEntity is filled for each Location element and appended, so all
                // of them are kept.
                reader.Append(ref locationField, reader.ReadElementObject(() => new Onvif.LocationEntity()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref locationField);
        }
    }

    [XmlRoot("DeleteGeoLocationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteGeoLocationResponse : XmlContract
    {
        public DeleteGeoLocationResponse()
        {
        }

    }

    [XmlRoot("DeleteStorageConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteStorageConfigurationRequest : XmlContract
    {
        /// <summary>
        /// A single storage configuration token; unlike the array-based delete requests, only one
        /// element is written.
        /// </summary>
        private string tokenField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get { return tokenField; }
            set { tokenField = value; }
        }
        
        public DeleteStorageConfigurationRequest()
        {
        }

        public DeleteStorageConfigurationRequest(string token)
        {
            tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A second Token element would overwrite the first, since only one string is held.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    [XmlRoot("DeleteStorageConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteStorageConfigurationResponse : XmlContract
    {
        public DeleteStorageConfigurationResponse()
        {
        }

    }

    [XmlRoot("DeleteUserRole", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteUserRoleRequest : XmlContract
    {
        /// <summary>
        /// Name of the user role to delete, sent as plain element text.
        /// </summary>
        private string userRoleField;

        [XmlElement(Order = 0)]
        public string UserRole
        {
            get { return userRoleField; }
            set { userRoleField = value; }
        }
        
        public DeleteUserRoleRequest()
        {
        }

        public DeleteUserRoleRequest(string userRole)
        {
            userRoleField = userRole;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UserRole", userRoleField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "UserRole" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Read as raw text with no conversion or check.
                userRoleField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    [XmlRoot("DeleteUserRoleResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteUserRoleResponse : XmlContract
    {
        public DeleteUserRoleResponse()
        {
        }

    }

    [XmlRoot("DeleteUsers", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteUsersRequest : XmlContract
    {
        /// <summary>
        /// Usernames of the users to delete.
        /// </summary>
        private string[] usernameField;

        [XmlElement("Username", Order = 0)]
        public string[] Username
        {
            get { return usernameField; }
            set { usernameField = value; }
        }
        
        public DeleteUsersRequest()
        {
        }

        public DeleteUsersRequest(string[] username)
        {
            usernameField = username;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (usernameField != null)
            {
                for (int i = 0; i < usernameField.Length; i++)
                {
                    // Each username is written as its own Username element, in array order.
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Username", usernameField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Username" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Repeated Username elements build up in the array through Append.
                reader.Append(ref usernameField, reader.ReadElementText());
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Same Append and Trim pairing as the other repeated fields in this file.
            reader.Trim(ref usernameField);
        }
    }

    [XmlRoot("DeleteUsersResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeleteUsersResponse : XmlContract
    {
        public DeleteUsersResponse()
        {
        }

    }

    /// <summary>
    /// Declared with XmlType rather than XmlRoot, so it serves as the content type of another
    /// element; the two overrides below give its type name and namespace to the base class.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class DeviceServiceCapabilities : XmlContract
    {
        private NetworkCapabilities networkField;
        private SecurityCapabilities securityField;
        private SystemCapabilities systemField;
        private MiscCapabilities miscField;

        [XmlElement(Order = 0)]
        public NetworkCapabilities Network
        {
            get { return networkField; }
            set { networkField = value; }
        }

        [XmlElement(Order = 1)]
        public SecurityCapabilities Security
        {
            get { return securityField; }
            set { securityField = value; }
        }

        [XmlElement(Order = 2)]
        public SystemCapabilities System
        {
            get { return systemField; }
            set { systemField = value; }
        }

        [XmlElement(Order = 3)]
        public MiscCapabilities Misc
        {
            get { return miscField; }
            set { miscField = value; }
        }

        protected override string XmlTypeName
        {
            get { return "DeviceServiceCapabilities"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/device/wsdl"; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The four parts are written in Order 0 to 3, each a device WSDL element with a device
            // WSDL capability type, and the call is made for each part whether or not it is null.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Network", networkField, "http://www.onvif.org/ver10/device/wsdl", "NetworkCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Security", securityField, "http://www.onvif.org/ver10/device/wsdl", "SecurityCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "System", systemField, "http://www.onvif.org/ver10/device/wsdl", "SystemCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Misc", miscField, "http://www.onvif.org/ver10/device/wsdl", "MiscCapabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case checks the namespace and falls through to false on a mismatch, so a
            // foreign or unknown element is left to the caller and does not clear a field that is
            // already set.
            switch (reader.LocalName)
            {
                case "Network":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        // Each lambda supplies the matching capability object for
                        // ReadElementObject to fill, and the result replaces any earlier value.
                        networkField = reader.ReadElementObject(() => new NetworkCapabilities());
                        return true;
                    }
                    break;
                case "Security":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        securityField = reader.ReadElementObject(() => new SecurityCapabilities());
                        return true;
                    }
                    break;
                case "System":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        systemField = reader.ReadElementObject(() => new SystemCapabilities());
                        return true;
                    }
                    break;
                case "Misc":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                    {
                        miscField = reader.ReadElementObject(() => new MiscCapabilities());
                        return true;
                    }
                    break;
            }

            return false;
        }
    }

    [XmlRoot("GetAccessPolicy", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAccessPolicyRequest : XmlContract
    {
        public GetAccessPolicyRequest()
        {
        }
    }
}
