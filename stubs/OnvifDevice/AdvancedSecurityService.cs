// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The advanced security service, one address for its keystore, TLS server, 802.1X,
    /// authorization server, media signing and JWT interfaces. Keys are real RSA and ECDSA key
    /// pairs, made here or uploaded in PKCS#8 or PKCS#12; certificates and PKCS#10 requests are
    /// really signed with them.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tas = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        // DistinguishedName element → attribute type OID.
        private static readonly Dictionary<string, string> NameOids = new Dictionary<string, string>
        {
            ["Country"] = "2.5.4.6", ["Organization"] = "2.5.4.10", ["OrganizationalUnit"] = "2.5.4.11",
            ["DistinguishedNameQualifier"] = "2.5.4.46", ["StateOrProvinceName"] = "2.5.4.8", ["CommonName"] = "2.5.4.3",
            ["SerialNumber"] = "2.5.4.5", ["Locality"] = "2.5.4.7", ["Title"] = "2.5.4.12", ["Surname"] = "2.5.4.4",
            ["GivenName"] = "2.5.4.42", ["Initials"] = "2.5.4.43", ["Pseudonym"] = "2.5.4.65", ["GenerationQualifier"] = "2.5.4.44",
        };

        // Signature algorithm OID → (an RSA algorithm, its hash).
        private static readonly Dictionary<string, (bool Rsa, HashAlgorithmName Hash)> SignatureAlgorithms = new Dictionary<string, (bool, HashAlgorithmName)>
        {
            ["1.2.840.113549.1.1.11"] = (true, HashAlgorithmName.SHA256), ["1.2.840.113549.1.1.12"] = (true, HashAlgorithmName.SHA384),
            ["1.2.840.113549.1.1.13"] = (true, HashAlgorithmName.SHA512), ["1.2.840.10045.4.3.2"] = (false, HashAlgorithmName.SHA256),
            ["1.2.840.10045.4.3.3"] = (false, HashAlgorithmName.SHA384), ["1.2.840.10045.4.3.4"] = (false, HashAlgorithmName.SHA512),
        };

        // A key pair made here, or the public key alone of an uploaded certificate.
        private sealed record StoredKey(string Alias, byte[] PublicKey, AsymmetricAlgorithm PrivateKey);

        private sealed record StoredCertificate(string Alias, string KeyId, byte[] Der);

        private sealed record StoredPath(string[] CertificateIds, string Alias);

        private readonly Dictionary<string, StoredKey> keys = new Dictionary<string, StoredKey>();
        private readonly Dictionary<string, StoredCertificate> certificates = new Dictionary<string, StoredCertificate>();
        private readonly Dictionary<string, StoredPath> certificationPaths = new Dictionary<string, StoredPath>();
        private readonly Dictionary<string, (string Alias, string Passphrase)> passphrases = new Dictionary<string, (string, string)>();
        private readonly Dictionary<string, (string Alias, byte[] Content)> crls = new Dictionary<string, (string, byte[])>();

        // The IDs of key pairs uploaded with their private key, which were generated elsewhere.
        private readonly HashSet<string> uploadedKeyPairs = new HashSet<string>();

        // Stored content, without the ID, of each policy, 802.1X configuration and authorization server (its Data).
        private readonly Dictionary<string, XElement> validationPolicies = new Dictionary<string, XElement>();
        private readonly Dictionary<string, XElement> dot1XConfigurations = new Dictionary<string, XElement>();
        private readonly Dictionary<string, XElement> authorizationServers = new Dictionary<string, XElement>();

        private readonly Dictionary<string, string> networkInterfaceDot1X = new Dictionary<string, string>();
        private readonly List<string> serverCertificationPaths = new List<string>();
        private readonly List<string> assignedValidationPolicies = new List<string>();
        private readonly List<string> mediaSigningPaths = new List<string>();
        private string tlsVersions = "1.2";
        private bool clientAuthenticationRequired, cnMapsToUser;
        private XElement jwtConfiguration = new XElement(Tas + "Configuration");
        private int securityCount;

        private void AddAdvancedSecurityService()
        {
            AddService("advancedsecurity_service", Tas, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tas + "GetServiceCapabilitiesResponse", new XElement(Tas + "Capabilities",
                    new XElement(Tas + "KeystoreCapabilities", new XAttribute("RSAKeyPairGeneration", true), new XAttribute("ECCKeyPairGeneration", true),
                        new XAttribute("PKCS10", true), new XAttribute("SelfSignedCertificateCreation", true), new XAttribute("X509Versions", 3),
                        new XAttribute("SetCertPath", true), new XAttribute("PKCS8RSAKeyPairUpload", true), new XAttribute("PKCS8", true),
                        new XAttribute("PKCS12CertificateWithRSAPrivateKeyUpload", true), new XAttribute("PKCS12", true)),
                    new XElement(Tas + "TLSServerCapabilities", new XAttribute("TLSServerSupported", "1.2 1.3"), new XAttribute("EnabledVersionsSupported", true),
                        new XAttribute("TLSClientAuthSupported", true), new XAttribute("CnMapsToUserSupported", true)),
                    new XElement(Tas + "MediaSigning", new XAttribute("MediaSigningSupported", true)))),

                // Keystore: keys.
                ["CreateRSAKeyPair"] = request => AddKey(Tas + "CreateRSAKeyPairResponse", RSA.Create((int)request.Element(Tas + "KeyLength")), request),
                ["CreateECCKeyPair"] = request => AddKey(Tas + "CreateECCKeyPairResponse",
                    ECDsa.Create(ECCurve.CreateFromFriendlyName((string)request.Element(Tas + "EllipticCurve"))), request),
                ["GetKeyStatus"] = request =>
                {
                    Known(keys, request, "KeyID");
                    // Every known key reports the status ok, because keys are made synchronously
                    // here. A real device may also report generating or corrupt.
                    return new XElement(Tas + "GetKeyStatusResponse", new XElement(Tas + "KeyStatus", "ok"));
                },
                ["GetPrivateKeyStatus"] = request => new XElement(Tas + "GetPrivateKeyStatusResponse",
                    new XElement(Tas + "hasPrivateKey", keys[Known(keys, request, "KeyID")].PrivateKey != null)),
                ["GetAllKeys"] = _ => new XElement(Tas + "GetAllKeysResponse", keys.Select(k => new XElement(Tas + "KeyAttribute",
                    new XElement(Tas + "KeyID", k.Key),
                    k.Value.Alias == null ? null : new XElement(Tas + "Alias", k.Value.Alias),
                    new XElement(Tas + "hasPrivateKey", k.Value.PrivateKey != null),
                    new XElement(Tas + "KeyStatus", "ok"),
                    new XElement(Tas + "externallyGenerated", k.Value.PrivateKey == null || uploadedKeyPairs.Contains(k.Key))))),
                ["UploadKeyPairInPKCS8"] = request =>
                {
                    XElement reply = AddKey(Tas + "UploadKeyPairInPKCS8Response", Pkcs8KeyPair(Convert.FromBase64String((string)request.Element(Tas + "KeyPair")),
                        (string)request.Element(Tas + "EncryptionPassphrase") ?? Passphrase(request, "EncryptionPassphraseID")), request);
                    reply.Element(Tas + "EstimatedCreationTime").Remove();
                    uploadedKeyPairs.Add((string)reply.Element(Tas + "KeyID"));
                    return reply;
                },
                ["UploadCertificateWithPrivateKeyInPKCS12"] = UploadPkcs12,
                ["DeleteKey"] = request =>
                {
                    // The key is removed even while a certificate still refers to it, whereas a
                    // real device refuses that with a ReferenceExists fault.
                    keys.Remove(Known(keys, request, "KeyID"));
                    return new XElement(Tas + "DeleteKeyResponse");
                },

                // Keystore: certificates and requests.
                ["CreateSelfSignedCertificate"] = request =>
                {
                    string keyId = Known(keys, request, "KeyID");
                    DateTime notBefore = (DateTime?)request.Element(Tas + "notValidBefore") ?? DateTime.UtcNow;
                    using X509Certificate2 certificate = SigningRequest(request, keys[keyId])
                        .CreateSelfSigned(notBefore, (DateTime?)request.Element(Tas + "notValidAfter") ?? notBefore.AddYears(1));
                    string id = NewSecurityId("Certificate");
                    certificates[id] = new StoredCertificate((string)request.Element(Tas + "Alias"), keyId, certificate.RawData);
                    return new XElement(Tas + "CreateSelfSignedCertificateResponse", new XElement(Tas + "CertificateID", id));
                },
                ["CreatePKCS10CSR"] = request => new XElement(Tas + "CreatePKCS10CSRResponse", new XElement(Tas + "PKCS10CSR",
                    Convert.ToBase64String(SigningRequest(request, keys[Known(keys, request, "KeyID")]).CreateSigningRequest()))),
                ["UploadCertificate"] = UploadCertificate,
                ["GetCertificate"] = request => new XElement(Tas + "GetCertificateResponse",
                    CertificateXml(Tas + "Certificate", Known(certificates, request, "CertificateID"))),
                ["GetAllCertificates"] = _ => new XElement(Tas + "GetAllCertificatesResponse", certificates.Keys.Select(id => CertificateXml(Tas + "Certificate", id))),
                ["DeleteCertificate"] = request =>
                {
                    // The certificate is removed even while a certification path still lists it,
                    // whereas a real device refuses that with a ReferenceExists fault.
                    certificates.Remove(Known(certificates, request, "CertificateID"));
                    return new XElement(Tas + "DeleteCertificateResponse");
                },

                // Keystore: certification paths.
                ["CreateCertificationPath"] = request =>
                {
                    string[] ids = request.Element(Tas + "CertificateIDs")?.Elements(Tas + "CertificateID").Select(id => Known(certificates, id.Value, "CertificateID")).ToArray();
                    string pathId = NewSecurityId("CertificationPath");
                    certificationPaths[pathId] = new StoredPath(ids ?? new string[0], (string)request.Element(Tas + "Alias"));
                    return new XElement(Tas + "CreateCertificationPathResponse", new XElement(Tas + "CertificationPathID", pathId));
                },
                ["GetCertificationPath"] = request =>
                {
                    StoredPath path = certificationPaths[Known(certificationPaths, request, "CertificationPathID")];
                    return new XElement(Tas + "GetCertificationPathResponse", new XElement(Tas + "CertificationPath",
                        path.CertificateIds.Select(id => new XElement(Tas + "CertificateID", id)),
                        path.Alias == null ? null : new XElement(Tas + "Alias", path.Alias)));
                },
                ["GetAllCertificationPaths"] = _ => new XElement(Tas + "GetAllCertificationPathsResponse",
                    certificationPaths.Keys.Select(id => new XElement(Tas + "CertificationPathID", id))),
                ["SetCertificationPath"] = request =>
                {
                    XElement path = request.Element(Tas + "CertificationPath");
                    string[] ids = path?.Elements(Tas + "CertificateID").Select(id => Known(certificates, id.Value, "CertificateID")).ToArray();
                    certificationPaths[Known(certificationPaths, request, "CertificationPathID")] = new StoredPath(ids ?? new string[0], (string)path?.Element(Tas + "Alias"));
                    return new XElement(Tas + "SetCertificationPathResponse");
                },
                ["DeleteCertificationPath"] = request =>
                {
                    certificationPaths.Remove(Known(certificationPaths, request, "CertificationPathID"));
                    return new XElement(Tas + "DeleteCertificationPathResponse");
                },

                // Keystore: passphrases and CRLs.
                ["UploadPassphrase"] = request =>
                {
                    string id = NewSecurityId("Passphrase");
                    passphrases[id] = ((string)request.Element(Tas + "PassphraseAlias"), (string)request.Element(Tas + "Passphrase"));
                    return new XElement(Tas + "UploadPassphraseResponse", new XElement(Tas + "PassphraseID", id));
                },
                ["GetAllPassphrases"] = _ => new XElement(Tas + "GetAllPassphrasesResponse", passphrases.Select(p => new XElement(Tas + "PassphraseAttribute",
                    new XElement(Tas + "PassphraseID", p.Key), p.Value.Alias == null ? null : new XElement(Tas + "Alias", p.Value.Alias)))),
                ["DeletePassphrase"] = request =>
                {
                    passphrases.Remove(Known(passphrases, request, "PassphraseID"));
                    return new XElement(Tas + "DeletePassphraseResponse");
                },
                ["UploadCRL"] = request =>
                {
                    string id = NewSecurityId("CRL");
                    crls[id] = ((string)request.Element(Tas + "Alias"), Convert.FromBase64String((string)request.Element(Tas + "Crl")));
                    return new XElement(Tas + "UploadCRLResponse", new XElement(Tas + "CrlID", id));
                },
                ["GetCRL"] = request => new XElement(Tas + "GetCRLResponse", CrlXml(Known(crls, request, "CrlID"))),
                ["GetAllCRLs"] = _ => new XElement(Tas + "GetAllCRLsResponse", crls.Keys.Select(CrlXml)),
                ["DeleteCRL"] = request =>
                {
                    crls.Remove(Known(crls, request, "CrlID"));
                    return new XElement(Tas + "DeleteCRLResponse");
                },

                // Keystore: certification path validation policies.
                ["CreateCertPathValidationPolicy"] = request =>
                {
                    string id = NewSecurityId("CertPathValidationPolicy");
                    validationPolicies[id] = new XElement(request);
                    return new XElement(Tas + "CreateCertPathValidationPolicyResponse", new XElement(Tas + "CertPathValidationPolicyID", id));
                },
                ["GetCertPathValidationPolicy"] = request => new XElement(Tas + "GetCertPathValidationPolicyResponse",
                    PolicyXml(Known(validationPolicies, request, "CertPathValidationPolicyID"))),
                ["GetAllCertPathValidationPolicies"] = _ => new XElement(Tas + "GetAllCertPathValidationPoliciesResponse", validationPolicies.Keys.Select(PolicyXml)),
                ["SetCertPathValidationPolicy"] = request =>
                {
                    XElement policy = new XElement(request.Element(Tas + "CertPathValidationPolicy"));
                    policy.Element(Tas + "CertPathValidationPolicyID")?.Remove();
                    validationPolicies[Known(validationPolicies, request, "CertPathValidationPolicyID")] = policy;
                    return new XElement(Tas + "SetCertPathValidationPolicyResponse");
                },
                ["DeleteCertPathValidationPolicy"] = request =>
                {
                    validationPolicies.Remove(Known(validationPolicies, request, "CertPathValidationPolicyID"));
                    assignedValidationPolicies.Remove((string)request.Element(Tas + "CertPathValidationPolicyID"));
                    return new XElement(Tas + "DeleteCertPathValidationPolicyResponse");
                },

                // TLS server.
                ["AddServerCertificateAssignment"] = request =>
                    Assign(serverCertificationPaths, Known(certificationPaths, request, "CertificationPathID"), Tas + "AddServerCertificateAssignmentResponse"),
                ["RemoveServerCertificateAssignment"] = request =>
                    Unassign(serverCertificationPaths, (string)request.Element(Tas + "CertificationPathID"), Tas + "RemoveServerCertificateAssignmentResponse"),
                ["ReplaceServerCertificateAssignment"] = request =>
                {
                    string newId = Known(certificationPaths, request, "NewCertificationPathID", "CertificationPathID");
                    Unassign(serverCertificationPaths, (string)request.Element(Tas + "OldCertificationPathID"), null);
                    return Assign(serverCertificationPaths, newId, Tas + "ReplaceServerCertificateAssignmentResponse");
                },
                ["GetAssignedServerCertificates"] = _ => new XElement(Tas + "GetAssignedServerCertificatesResponse",
                    serverCertificationPaths.Select(id => new XElement(Tas + "CertificationPathID", id))),
                ["SetEnabledTLSVersions"] = request =>
                {
                    // The string is stored as given, with no check against the versions named in
                    // the capabilities, and is only echoed back by GetEnabledTLSVersions. A real
                    // device switches its TLS server to these versions.
                    tlsVersions = (string)request.Element(Tas + "Versions");
                    return new XElement(Tas + "SetEnabledTLSVersionsResponse");
                },
                ["GetEnabledTLSVersions"] = _ => new XElement(Tas + "GetEnabledTLSVersionsResponse", new XElement(Tas + "Versions", tlsVersions)),
                ["SetClientAuthenticationRequired"] = request =>
                {
                    // The flag is only stored and echoed back here, whereas a real device then
                    // demands a client certificate in the TLS handshake.
                    clientAuthenticationRequired = (bool)request.Element(Tas + "clientAuthenticationRequired");
                    return new XElement(Tas + "SetClientAuthenticationRequiredResponse");
                },
                ["GetClientAuthenticationRequired"] = _ => new XElement(Tas + "GetClientAuthenticationRequiredResponse",
                    new XElement(Tas + "clientAuthenticationRequired", clientAuthenticationRequired)),
                ["SetCnMapsToUser"] = request =>
                {
                    cnMapsToUser = (bool)request.Element(Tas + "cnMapsToUser");
                    return new XElement(Tas + "SetCnMapsToUserResponse");
                },
                ["GetCnMapsToUser"] = _ => new XElement(Tas + "GetCnMapsToUserResponse", new XElement(Tas + "cnMapsToUser", cnMapsToUser)),
                ["AddCertPathValidationPolicyAssignment"] = request => Assign(assignedValidationPolicies,
                    Known(validationPolicies, request, "CertPathValidationPolicyID"), Tas + "AddCertPathValidationPolicyAssignmentResponse"),
                ["RemoveCertPathValidationPolicyAssignment"] = request => Unassign(assignedValidationPolicies,
                    (string)request.Element(Tas + "CertPathValidationPolicyID"), Tas + "RemoveCertPathValidationPolicyAssignmentResponse"),
                ["ReplaceCertPathValidationPolicyAssignment"] = request =>
                {
                    string newId = Known(validationPolicies, request, "NewCertPathValidationPolicyID", "CertPathValidationPolicyID");
                    Unassign(assignedValidationPolicies, (string)request.Element(Tas + "OldCertPathValidationPolicyID"), null);
                    return Assign(assignedValidationPolicies, newId, Tas + "ReplaceCertPathValidationPolicyAssignmentResponse");
                },
                ["GetAssignedCertPathValidationPolicies"] = _ => new XElement(Tas + "GetAssignedCertPathValidationPoliciesResponse",
                    assignedValidationPolicies.Select(id => new XElement(Tas + "CertPathValidationPolicyID", id))),

                // 802.1X.
                ["AddDot1XConfiguration"] = request =>
                {
                    XElement configuration = new XElement(request.Element(Tas + "Dot1XConfiguration"));
                    configuration.Element(Tas + "Dot1XID")?.Remove();
                    string id = NewSecurityId("Dot1X");
                    dot1XConfigurations[id] = configuration;
                    return new XElement(Tas + "AddDot1XConfigurationResponse", new XElement(Tas + "Dot1XID", id));
                },
                ["GetAllDot1XConfigurations"] = _ => new XElement(Tas + "GetAllDot1XConfigurationsResponse",
                    dot1XConfigurations.Keys.Select(id => Dot1XXml(Tas + "Configuration", id))),
                ["GetDot1XConfiguration"] = request => new XElement(Tas + "GetDot1XConfigurationResponse",
                    Dot1XXml(Tas + "Dot1XConfiguration", Known(dot1XConfigurations, request, "Dot1XID"))),
                ["DeleteDot1XConfiguration"] = request =>
                {
                    dot1XConfigurations.Remove(Known(dot1XConfigurations, request, "Dot1XID"));
                    return new XElement(Tas + "DeleteDot1XConfigurationResponse");
                },
                ["SetNetworkInterfaceDot1XConfiguration"] = request =>
                {
                    networkInterfaceDot1X[(string)request.Element(Tas + "token")] = Known(dot1XConfigurations, request, "Dot1XID");
                    // RebootNeeded is always false here, whereas a real device reports true when
                    // the new 802.1X setting takes effect only after a reboot.
                    return new XElement(Tas + "SetNetworkInterfaceDot1XConfigurationResponse", new XElement(Tas + "RebootNeeded", false));
                },
                ["GetNetworkInterfaceDot1XConfiguration"] = request => new XElement(Tas + "GetNetworkInterfaceDot1XConfigurationResponse",
                    networkInterfaceDot1X.TryGetValue((string)request.Element(Tas + "token"), out string dot1XId) ? new XElement(Tas + "Dot1XID", dot1XId) : null),
                ["DeleteNetworkInterfaceDot1XConfiguration"] = request =>
                {
                    networkInterfaceDot1X.Remove((string)request.Element(Tas + "token"));
                    return new XElement(Tas + "DeleteNetworkInterfaceDot1XConfigurationResponse", new XElement(Tas + "RebootNeeded", false));
                },

                // Authorization servers.
                ["GetAuthorizationServerConfigurations"] = request =>
                {
                    string token = (string)request.Element(Tas + "Token");
                    IEnumerable<string> tokens = token == null ? authorizationServers.Keys : new[] { Known(authorizationServers, request, "Token", "NotFound") };
                    return new XElement(Tas + "GetAuthorizationServerConfigurationsResponse", tokens.Select(t =>
                        new XElement(Tas + "Configuration", new XAttribute("token", t), authorizationServers[t])));
                },
                ["CreateAuthorizationServerConfiguration"] = request =>
                {
                    string token = NewSecurityId("AuthorizationServer");
                    authorizationServers[token] = new XElement(Tas + "Data", request.Element(Tas + "Configuration").Attributes(), request.Element(Tas + "Configuration").Elements());
                    return new XElement(Tas + "CreateAuthorizationServerConfigurationResponse", new XElement(Tas + "Token", token));
                },
                ["SetAuthorizationServerConfiguration"] = request =>
                {
                    XElement configuration = request.Element(Tas + "Configuration");
                    string token = Known(authorizationServers, (string)configuration?.Attribute("token"), "NotFound");
                    authorizationServers[token] = new XElement(configuration.Element(Tas + "Data"));
                    return new XElement(Tas + "SetAuthorizationServerConfigurationResponse");
                },
                ["DeleteAuthorizationServerConfiguration"] = request =>
                {
                    authorizationServers.Remove(Known(authorizationServers, request, "Token", "NotFound"));
                    return new XElement(Tas + "DeleteAuthorizationServerConfigurationResponse");
                },

                // Media signing and JWT.
                ["AddMediaSigningCertificateAssignment"] = request =>
                    Assign(mediaSigningPaths, Known(certificationPaths, request, "CertificationPathID"), Tas + "AddMediaSigningCertificateAssignmentResponse"),
                ["RemoveMediaSigningCertificateAssignment"] = request =>
                    Unassign(mediaSigningPaths, (string)request.Element(Tas + "CertificationPathID"), Tas + "RemoveMediaSigningCertificateAssignmentResponse"),
                ["GetAssignedMediaSigningCertificates"] = _ => new XElement(Tas + "GetAssignedMediaSigningCertificatesResponse",
                    mediaSigningPaths.Select(id => new XElement(Tas + "CertificationPathID", id))),
                ["GetJWTConfiguration"] = _ => new XElement(Tas + "GetJWTConfigurationResponse", jwtConfiguration),
                ["SetJWTConfiguration"] = request =>
                {
                    jwtConfiguration = new XElement(request.Element(Tas + "Configuration"));
                    return new XElement(Tas + "SetJWTConfigurationResponse");
                },
            });
        }

        private string NewSecurityId(string kind) => kind + "_" + ++securityCount;

        /// <summary>
        /// The ID in the request's element, which must name an entry of the store; otherwise a
        /// ter:InvalidArgVal fault with the subcode (by default the element's name).
        /// </summary>
        private static string Known<T>(Dictionary<string, T> store, XElement request, string element, string subcode = null) =>
            Known(store, (string)request.Element(Tas + element), subcode ?? element);

        private static string Known<T>(Dictionary<string, T> store, string id, string subcode) =>
            id != null && store.ContainsKey(id) ? id : throw new DeviceFault("InvalidArgVal", "No entry with the ID " + id + ".", subcode);

        private XElement AddKey(XName response, AsymmetricAlgorithm key, XElement request)
        {
            string id = NewSecurityId("Key");
            keys[id] = new StoredKey((string)request.Element(Tas + "Alias"), key.ExportSubjectPublicKeyInfo(), key);
            // EstimatedCreationTime is always zero because the key pair already exists when this
            // returns. A real device may still be generating it and report a longer time.
            return new XElement(response, new XElement(Tas + "KeyID", id), new XElement(Tas + "EstimatedCreationTime", "PT0S"));
        }

        /// <summary>
        /// A certificate request for the request's Subject, signed by the key with its
        /// SignatureAlgorithm and carrying its X.509v3 extensions.
        /// </summary>
        private static CertificateRequest SigningRequest(XElement request, StoredKey key)
        {
            string algorithmOid = (string)request.Element(Tas + "SignatureAlgorithm")?.Element(Tas + "algorithm");
            if (key.PrivateKey == null)
            {
                throw new DeviceFault("InvalidArgVal", "The key has no private key.", "NoPrivateKey");
            }
            if (algorithmOid == null || !SignatureAlgorithms.TryGetValue(algorithmOid, out var algorithm) || algorithm.Rsa != key.PrivateKey is RSA)
            {
                throw new DeviceFault("InvalidArgVal", "The signature algorithm does not suit the key.", "SignatureAlgorithm");
            }
            var subject = new X500DistinguishedNameBuilder();
            foreach (XElement part in request.Element(Tas + "Subject")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                if (part.Name == Tas + "GenericAttribute")
                {
                    subject.Add((string)part.Element(Tas + "Type"), (string)part.Element(Tas + "Value"));
                }
                else if (NameOids.TryGetValue(part.Name.LocalName, out string oid))
                {
                    subject.Add(oid, part.Value, part.Name.LocalName == "Country" ? UniversalTagNumber.PrintableString : null);
                }
            }
            CertificateRequest signing = key.PrivateKey is RSA rsa
                ? new CertificateRequest(subject.Build(), rsa, algorithm.Hash, RSASignaturePadding.Pkcs1)
                : new CertificateRequest(subject.Build(), (ECDsa)key.PrivateKey, algorithm.Hash);
            foreach (XElement extension in request.Elements(Tas + "Extension").Concat(request.Elements(Tas + "CSRAttribute").Elements(Tas + "X509v3Extension")))
            {
                signing.CertificateExtensions.Add(new X509Extension((string)extension.Element(Tas + "extnOID"),
                    Convert.FromBase64String((string)extension.Element(Tas + "extnValue")), (bool?)extension.Element(Tas + "critical") ?? false));
            }
            return signing;
        }

        private XElement UploadCertificate(XElement request) => UploadCertificate(request, null);

        /// <summary>
        /// Stores an uploaded certificate under the key whose public key it holds, or under a new
        /// public-key-only key when no stored key matches and no private key is required; under
        /// the ID given, or a new one.
        /// </summary>
        private XElement UploadCertificate(XElement request, string id)
        {
            using X509Certificate2 certificate = X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)request.Element(Tas + "Certificate")));
            byte[] publicKey = certificate.PublicKey.ExportSubjectPublicKeyInfo();
            string keyId = keys.FirstOrDefault(k => k.Value.PublicKey.AsSpan().SequenceEqual(publicKey)).Key;
            if (keyId == null)
            {
                if ((bool?)request.Element(Tas + "PrivateKeyRequired") == true)
                {
                    throw new DeviceFault("InvalidArgVal", "No stored private key matches the certificate.", "NoMatchingPrivateKey");
                }
                keyId = NewSecurityId("Key");
                keys[keyId] = new StoredKey((string)request.Element(Tas + "KeyAlias"), publicKey, null);
            }
            id ??= NewSecurityId("Certificate");
            certificates[id] = new StoredCertificate((string)request.Element(Tas + "Alias"), keyId, certificate.RawData);
            return new XElement(Tas + "UploadCertificateResponse", new XElement(Tas + "CertificateID", id), new XElement(Tas + "KeyID", keyId));
        }

        /// <summary>
        /// The passphrase uploaded under the ID in the request's element, or null when it has none.
        /// </summary>
        private string Passphrase(XElement request, string idElement) =>
            request.Element(Tas + idElement) == null ? null : passphrases[Known(passphrases, request, idElement)].Passphrase;

        /// <summary>
        /// The RSA or EC key pair of a PKCS#8 PrivateKeyInfo, or of an EncryptedPrivateKeyInfo
        /// opened with the passphrase.
        /// </summary>
        private static AsymmetricAlgorithm Pkcs8KeyPair(byte[] pkcs8, string passphrase)
        {
            foreach (AsymmetricAlgorithm key in new AsymmetricAlgorithm[] { RSA.Create(), ECDsa.Create() })
            {
                try
                {
                    if (passphrase == null)
                    {
                        key.ImportPkcs8PrivateKey(pkcs8, out _);
                    }
                    else
                    {
                        key.ImportEncryptedPkcs8PrivateKey(passphrase, pkcs8, out _);
                    }
                    return key;
                }
                catch (CryptographicException)
                {
                    key.Dispose();
                }
            }
            throw new DeviceFault("InvalidArgVal", "The key pair is no RSA or EC key in PKCS#8, or the passphrase does not open it.", "BadPKCS8File");
        }

        /// <summary>
        /// Stores the PKCS#12 file's certificate that has a private key as UploadCertificate does,
        /// gives its key that private key (unless the key has one), and makes a certification path
        /// of it followed, unless IgnoreAdditionalCertificates, by the file's other certificates
        /// (stored likewise).
        /// </summary>
        private XElement UploadPkcs12(XElement request)
        {
            string passphrase = (string)request.Element(Tas + "Passphrase")
                ?? Passphrase(request, "EncryptionPassphraseID") ?? Passphrase(request, "IntegrityPassphraseID");
            X509Certificate2Collection contents;
            try
            {
                contents = X509CertificateLoader.LoadPkcs12Collection(Convert.FromBase64String((string)request.Element(Tas + "CertWithPrivateKey")), passphrase);
            }
            catch (CryptographicException)
            {
                contents = new X509Certificate2Collection();
            }
            X509Certificate2 owner = contents.FirstOrDefault(c => c.HasPrivateKey)
                ?? throw new DeviceFault("InvalidArgVal", "The file is no PKCS#12 certificate with a private key, or the passphrase does not open it.", "BadPKCS12File");
            IEnumerable<X509Certificate2> path = (bool?)request.Element(Tas + "IgnoreAdditionalCertificates") == true
                ? new[] { owner } : contents.Where(c => c != owner).Prepend(owner);
            string[] ids = path.Select(c => (string)UploadCertificate(new XElement(Tas + "UploadCertificate",
                new XElement(Tas + "Certificate", Convert.ToBase64String(c.RawData)), c == owner ? request.Element(Tas + "KeyAlias") : null))
                .Element(Tas + "CertificateID")).ToArray();
            string keyId = certificates[ids[0]].KeyId;
            if (keys[keyId].PrivateKey == null)
            {
                keys[keyId] = keys[keyId] with { PrivateKey = (AsymmetricAlgorithm)owner.GetRSAPrivateKey() ?? owner.GetECDsaPrivateKey() };
                uploadedKeyPairs.Add(keyId);
            }
            string pathId = NewSecurityId("CertificationPath");
            certificationPaths[pathId] = new StoredPath(ids, (string)request.Element(Tas + "CertificationPathAlias"));
            return new XElement(Tas + "UploadCertificateWithPrivateKeyInPKCS12Response",
                new XElement(Tas + "CertificationPathID", pathId), new XElement(Tas + "KeyID", keyId));
        }

        private XElement CertificateXml(XName name, string id)
        {
            StoredCertificate certificate = certificates[id];
            return new XElement(name,
                new XElement(Tas + "CertificateID", id),
                new XElement(Tas + "KeyID", certificate.KeyId),
                certificate.Alias == null ? null : new XElement(Tas + "Alias", certificate.Alias),
                new XElement(Tas + "CertificateContent", Convert.ToBase64String(certificate.Der)));
        }

        private XElement CrlXml(string id) => new XElement(Tas + "Crl",
            new XElement(Tas + "CRLID", id),
            new XElement(Tas + "Alias", crls[id].Alias ?? ""),
            new XElement(Tas + "CRLContent", Convert.ToBase64String(crls[id].Content)));

        // The create request's children (Alias, Parameters, TrustAnchor, anyParameters) follow the ID in a policy.
        private XElement PolicyXml(string id) => new XElement(Tas + "CertPathValidationPolicy",
            new XElement(Tas + "CertPathValidationPolicyID", id), validationPolicies[id].Elements());

        private XElement Dot1XXml(XName name, string id) => new XElement(name,
            dot1XConfigurations[id].Attributes(), new XElement(Tas + "Dot1XID", id), dot1XConfigurations[id].Elements());

        private static XElement Assign(List<string> assigned, string id, XName response)
        {
            if (!assigned.Contains(id))
            {
                assigned.Add(id);
            }
            return new XElement(response);
        }

        private static XElement Unassign(List<string> assigned, string id, XName response)
        {
            if (!assigned.Remove(id))
            {
                throw new DeviceFault("InvalidArgVal", "The ID " + id + " is not assigned.", "NotAssigned");
            }
            return response == null ? null : new XElement(response);
        }
    }
}
