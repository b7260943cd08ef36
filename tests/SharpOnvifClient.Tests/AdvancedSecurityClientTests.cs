/*
 * Tests the advanced security clients, which all talk to one shared service address. Keys,
 * certificates and signing requests made by the device are parsed with .NET's own X509 and
 * CertificateRequest types, so the device must return real encoded data. The helper methods chain
 * together: CertificationPath creates a 2048-bit RSA key, self-signs a certificate with it through
 * SelfSignedCertificate, and wraps that one certificate in a path. Faults raised by the device
 * come back as OnvifFaultException, and tests compare their code and subcode local names.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using SharpOnvifClient.AdvancedSecurity;
using SharpOnvifCommon;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The advanced security jobs through its seven clients against the stand-in device's one
    /// advanced security address.
    /// </summary>
    public class AdvancedSecurityClientTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// Sent as the algorithm identifier for certificates and requests signed by RSA keys.
        /// </summary>
        private const string Sha256WithRsa = "1.2.840.113549.1.1.11";

        /// <summary>
        /// Set in the constructor, which xUnit runs once per test, so every test gets a new
        /// keystore client.
        /// </summary>
        private readonly string uri;
        private readonly KeystoreClient keystore;

        public AdvancedSecurityClientTests(DeviceFixture fixture)
        {
            uri = fixture.Device.BaseUri + "onvif/advancedsecurity_service";
            keystore = new KeystoreClient(uri, DeviceFixture.User, DeviceFixture.Password);
        }

        /// <summary>
        /// The subject is C, O and CN, in that order. The tests expect .NET to render it as "C=SE,
        /// O=StandIn, CN=...", so the device must keep that order.
        /// </summary>
        private static DistinguishedName Subject(string commonName) =>
            new DistinguishedName { Country = new[] { "SE" }, Organization = new[] { "StandIn" }, CommonName = new[] { commonName } };

        /// <summary>
        /// Only the algorithm OID is filled in; no parameters are sent.
        /// </summary>
        private static AlgorithmIdentifier Algorithm(string oid) => new AlgorithmIdentifier { algorithm = oid };

        /// <summary>
        /// Valid from now for one year, with the optional arguments null. A fault for an unknown
        /// key propagates to the caller, which the refusal test relies on.
        /// </summary>
        private async Task<string> SelfSignedCertificate(string keyId, string commonName) =>
            (await keystore.CreateSelfSignedCertificateAsync(null, Subject(commonName), keyId, null,
                DateTime.UtcNow, DateTime.UtcNow.AddYears(1), Algorithm(Sha256WithRsa), null)).CertificateID;

        /// <summary>
        /// The path's alias is the common name, and the path holds the single self-signed
        /// certificate.
        /// </summary>
        private async Task<string> CertificationPath(string commonName)
        {
            string keyId = (await keystore.CreateRSAKeyPairAsync("2048", null)).KeyID;
            string certificateId = await SelfSignedCertificate(keyId, commonName);
            return (await keystore.CreateCertificationPathAsync(new CertificateIDs { CertificateID = new[] { certificateId } }, commonName)).CertificationPathID;
        }

        [Fact]
        public async Task RsaKeySignsASelfSignedCertificateThatFormsACertificationPath()
        {
            string keyId = (await keystore.CreateRSAKeyPairAsync("2048", "tls")).KeyID;
            // A newly created key must report the status "ok".
            Assert.Equal("ok", (await keystore.GetKeyStatusAsync(keyId)).KeyStatus);

            string certificateId = await SelfSignedCertificate(keyId, "camera.local");
            AdvancedSecurity.X509Certificate read = (await keystore.GetCertificateAsync(certificateId)).Certificate;
            using X509Certificate2 certificate = X509CertificateLoader.LoadCertificate(read.CertificateContent);
            // The certificate must record the key it was signed with.
            Assert.Equal(keyId, read.KeyID);
            Assert.Equal("C=SE, O=StandIn, CN=camera.local", certificate.Subject);
            // A signing request made with the same key must carry the same public key bytes as the
            // certificate.
            byte[] request = (await keystore.CreatePKCS10CSRAsync(Subject("camera.local"), keyId, null, Algorithm(Sha256WithRsa))).PKCS10CSR;
            Assert.Equal(certificate.PublicKey.EncodedKeyValue.RawData,
                CertificateRequest.LoadSigningRequest(request, HashAlgorithmName.SHA256).PublicKey.EncodedKeyValue.RawData);

            string pathId = (await keystore.CreateCertificationPathAsync(new CertificateIDs { CertificateID = new[] { certificateId } }, "tls")).CertificationPathID;
            Assert.Equal(new[] { certificateId }, (await keystore.GetCertificationPathAsync(pathId)).CertificationPath.CertificateID);

            // Items are deleted dependents first: the path, then its certificate, then the key.
            await keystore.DeleteCertificationPathAsync(pathId);
            await keystore.DeleteCertificateAsync(certificateId);
            await keystore.DeleteKeyAsync(keyId);
            // When no keys remain, the list may be null, so an empty array stands in for the
            // check.
            Assert.DoesNotContain((await keystore.GetAllKeysAsync()).KeyAttribute ?? new KeyAttribute[0], k => k.KeyID == keyId);
        }

        [Fact]
        public async Task KeysUploadedInPkcs8AndPkcs12AreListedAndSign()
        {
            using RSA rsa = RSA.Create(2048);
            // The passphrase is uploaded first, and its ID tells the device how to decrypt the
            // PKCS#8 upload. It must equal the password used to encrypt on the next line.
            string passphraseId = (await keystore.UploadPassphraseAsync("pkcs8 secret", "upload")).PassphraseID;
            // Encrypted with AES-256-CBC and SHA-256 over 1000 iterations.
            byte[] pkcs8 = rsa.ExportEncryptedPkcs8PrivateKey("pkcs8 secret", new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 1000));
            string keyId = (await keystore.UploadKeyPairInPKCS8Async(pkcs8, "uploaded", passphraseId, null)).KeyID;
            KeyAttribute key = Assert.Single((await keystore.GetAllKeysAsync()).KeyAttribute, k => k.KeyID == keyId);
            Assert.True(key.hasPrivateKey && key.externallyGenerated);
            byte[] request = (await keystore.CreatePKCS10CSRAsync(Subject("uploaded"), keyId, null, Algorithm(Sha256WithRsa))).PKCS10CSR;
            // The request's public key must equal the local key's, which shows the device signs
            // with the uploaded key.
            Assert.Equal(rsa.ExportSubjectPublicKeyInfo(), CertificateRequest.LoadSigningRequest(request, HashAlgorithmName.SHA256).PublicKey.ExportSubjectPublicKeyInfo());

            using ECDsa ecc = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            using X509Certificate2 own = new CertificateRequest("CN=uploaded.local", ecc, HashAlgorithmName.SHA256).CreateSelfSigned(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddYears(1));
            // The PFX password is passed again as the last argument so the device can open the
            // file; the response returns both a path ID and a key ID.
            UploadCertificateWithPrivateKeyInPKCS12Response upload = await keystore.UploadCertificateWithPrivateKeyInPKCS12Async(
                own.Export(X509ContentType.Pfx, "pkcs12 secret"), "web", "web key", false, null, null, "pkcs12 secret");
            string certificateId = Assert.Single((await keystore.GetCertificationPathAsync(upload.CertificationPathID)).CertificationPath.CertificateID);
            AdvancedSecurity.X509Certificate certificate = (await keystore.GetCertificateAsync(certificateId)).Certificate;
            // The stored certificate bytes must equal the uploaded certificate exactly.
            Assert.Equal(own.RawData, certificate.CertificateContent);
            Assert.Equal(upload.KeyID, certificate.KeyID);
            request = (await keystore.CreatePKCS10CSRAsync(Subject("web"), upload.KeyID, null, Algorithm("1.2.840.10045.4.3.2"))).PKCS10CSR;
            Assert.Equal(ecc.ExportSubjectPublicKeyInfo(), CertificateRequest.LoadSigningRequest(request, HashAlgorithmName.SHA256).PublicKey.ExportSubjectPublicKeyInfo());

            // The whole path is sent back, with the same certificate and a new alias.
            await keystore.SetCertificationPathAsync(upload.CertificationPathID, new CertificationPath { CertificateID = new[] { certificateId }, Alias = "web v2" });
            Assert.Equal("web v2", (await keystore.GetCertificationPathAsync(upload.CertificationPathID)).CertificationPath.Alias);
        }

        [Fact]
        public async Task EccKeySignsARealPkcs10Request()
        {
            // The key is requested on the named curve secp256r1.
            string keyId = (await keystore.CreateECCKeyPairAsync("secp256r1", null)).KeyID;

            byte[] request = (await keystore.CreatePKCS10CSRAsync(Subject("signer"), keyId, null, Algorithm("1.2.840.10045.4.3.2"))).PKCS10CSR;

            // With its default options, LoadSigningRequest also checks the request's signature, so
            // a request with a bad signature fails here.
            CertificateRequest csr = CertificateRequest.LoadSigningRequest(request, HashAlgorithmName.SHA256);
            Assert.Equal("C=SE, O=StandIn, CN=signer", csr.SubjectName.Name);
            // A non-null ECDsa key shows that the request carries an EC public key.
            Assert.NotNull(csr.PublicKey.GetECDsaPublicKey());
        }

        [Fact]
        public async Task CertificationPathIsAssignedToTheTlsServerAndToMediaSigning()
        {
            string pathId = await CertificationPath("assigned");
            var tls = new TLSServerClient(uri, DeviceFixture.User, DeviceFixture.Password);
            var signing = new MediaSigningClient(uri, DeviceFixture.User, DeviceFixture.Password);

            await tls.AddServerCertificateAssignmentAsync(pathId);
            // The versions must come back as the same list, in the same order.
            await tls.SetEnabledTLSVersionsAsync(new[] { "1.2", "1.3" });
            await signing.AddMediaSigningCertificateAssignmentAsync(pathId);

            Assert.Contains(pathId, (await tls.GetAssignedServerCertificatesAsync()).CertificationPathID);
            Assert.Equal(new[] { "1.2", "1.3" }, (await tls.GetEnabledTLSVersionsAsync()).Versions);
            Assert.Contains(pathId, (await signing.GetAssignedMediaSigningCertificatesAsync()).CertificationPathID);
        }

        [Fact]
        public async Task Dot1XConfigurationIsAddedReadAndDeleted()
        {
            var dot1X = new Dot1XClient(uri, DeviceFixture.User, DeviceFixture.Password);
            // Only the outer stage is set.
            var configuration = new Dot1XConfiguration { Alias = "office", Outer = new Dot1XStage { Method = "EAP-TLS", Identity = "camera" } };

            string id = (await dot1X.AddDot1XConfigurationAsync(configuration)).Dot1XID;
            Dot1XConfiguration read = (await dot1X.GetDot1XConfigurationAsync(id)).Dot1XConfiguration;
            Assert.Equal(id, read.Dot1XID);
            Assert.Equal("office", read.Alias);
            Assert.Equal("EAP-TLS", read.Outer.Method);
            Assert.Equal("camera", read.Outer.Identity);

            await dot1X.DeleteDot1XConfigurationAsync(id);
            // When no configurations remain, the list may be null, so an empty array stands in for
            // the check.
            Assert.DoesNotContain((await dot1X.GetAllDot1XConfigurationsAsync()).Configuration ?? new Dot1XConfiguration[0], c => c.Dot1XID == id);
        }

        [Fact]
        public async Task AuthorizationServerConfigurationIsCreatedChangedAndDeleted()
        {
            var servers = new AuthorizationServerClient(uri, DeviceFixture.User, DeviceFixture.Password);
            var data = new AuthorizationServerConfigurationData { Type = "OAuthClientCredentials", ServerUri = "https://auth.example/token", ClientID = "camera" };

            string token = (await servers.CreateAuthorizationServerConfigurationAsync(data)).Token;
            AuthorizationServerConfiguration read = Assert.Single((await servers.GetAuthorizationServerConfigurationsAsync(token)).Configuration);
            Assert.Equal(token, read.token);
            Assert.Equal("OAuthClientCredentials", read.Data.Type);
            Assert.Equal("camera", read.Data.ClientID);

            // The configuration read back is edited and sent whole, keeping its token, so the set
            // call changes the existing entry.
            read.Data.ServerUri = "https://auth.example/v2/token";
            await servers.SetAuthorizationServerConfigurationAsync(read);
            Assert.Equal("https://auth.example/v2/token", Assert.Single((await servers.GetAuthorizationServerConfigurationsAsync(token)).Configuration).Data.ServerUri);

            await servers.DeleteAuthorizationServerConfigurationAsync(token);
            // After deletion, reading by the same token must fault with the NotFound subcode.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => servers.GetAuthorizationServerConfigurationsAsync(token));
            Assert.Equal("NotFound", fault.Subcode.Name);
        }

        [Fact]
        public async Task JwtConfigurationIsSetAndRead()
        {
            var jwt = new JWTClient(uri, DeviceFixture.User, DeviceFixture.Password);

            var claim = new CustomClaim { Name = "role", SupportedValues = new[] { "door operator", "guard" } };
            await jwt.SetJWTConfigurationAsync(new JWTConfiguration { Audiences = new[] { "Front Desk Console", "camera" }, TrustedIssuers = new[] { "https://auth.example" }, CustomClaims = new[] { claim } });

            JWTConfiguration read = (await jwt.GetJWTConfigurationAsync()).Configuration;
            Assert.Equal(new[] { "Front Desk Console", "camera" }, read.Audiences);
            Assert.Equal(new[] { "https://auth.example" }, read.TrustedIssuers);
            // Single() requires exactly the one custom claim that was set, and its values must
            // come back in order.
            Assert.Equal(new[] { "door operator", "guard" }, read.CustomClaims.Single().SupportedValues);
        }

        [Fact]
        public async Task CertificateFromAnUnknownKeyIsRefused()
        {
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => SelfSignedCertificate("NoSuchKey", "nobody"));

            // An unknown key ID is a Sender fault whose subcode names the KeyID argument.
            Assert.Equal("Sender", fault.Code.Name);
            Assert.Equal("KeyID", fault.Subcode.Name);
        }
    }
}
