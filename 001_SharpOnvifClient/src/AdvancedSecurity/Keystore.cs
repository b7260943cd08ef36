/*
 * Declares the keystore operations of the advanced security service as tasks. They cover key
 * pairs, certificates, certification paths, passphrases, CRLs and certification path validation
 * policies. Each operation appears twice, once with its request contract and once with the
 * request's inputs as separate parameters, and both forms return the same response type. Each
 * resource kind has create or upload, get by ID, get all and delete operations, and some also have
 * a set operation.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The keystore operations of the advanced security service: every operation of KeystoreClient, in its two forms.
    /// </summary>
    public interface Keystore
    {
        Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// KeyLength is passed as a string, not as a number, and comes before Alias.
        /// </summary>
        Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(string KeyLength, string Alias, CancellationToken cancellationToken = default);
        Task<CreateECCKeyPairResponse> CreateECCKeyPairAsync(CreateECCKeyPairRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The curve is named by a string and comes before Alias, in the same order as
        /// CreateRSAKeyPairAsync.
        /// </summary>
        Task<CreateECCKeyPairResponse> CreateECCKeyPairAsync(string EllipticCurve, string Alias, CancellationToken cancellationToken = default);
        Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The four parameters follow the order of the UploadKeyPairInPKCS8Request constructor: key
        /// bytes, alias, passphrase ID, then passphrase. The response carries the KeyID of the
        /// stored pair.
        /// </summary>
        Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase, CancellationToken cancellationToken = default);
        Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the PKCS#12 bytes, two aliases, a flag for ignoring extra certificates, two
        /// passphrase IDs and one passphrase string. Several strings sit next to each other, so
        /// their order must be kept.
        /// </summary>
        Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(byte[] CertWithPrivateKey, string CertificationPathAlias, string KeyAlias, bool IgnoreAdditionalCertificates, string IntegrityPassphraseID, string EncryptionPassphraseID, string Passphrase, CancellationToken cancellationToken = default);
        Task<GetKeyStatusResponse> GetKeyStatusAsync(GetKeyStatusRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both status calls below are addressed by the same KeyID string.
        /// </summary>
        Task<GetKeyStatusResponse> GetKeyStatusAsync(string KeyID, CancellationToken cancellationToken = default);
        Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This call asks about the private key of the key that KeyID names, not the key as a
        /// whole.
        /// </summary>
        Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(string KeyID, CancellationToken cancellationToken = default);
        Task<GetAllKeysResponse> GetAllKeysAsync(GetAllKeysRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Listing keys takes no input apart from the cancellation token.
        /// </summary>
        Task<GetAllKeysResponse> GetAllKeysAsync(CancellationToken cancellationToken = default);
        Task<DeleteKeyResponse> DeleteKeyAsync(DeleteKeyRequest request, CancellationToken cancellationToken = default);
        Task<DeleteKeyResponse> DeleteKeyAsync(string KeyID, CancellationToken cancellationToken = default);
        Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// CSRAttribute is an array and can carry several attributes. The key is named by KeyID,
        /// not by alias.
        /// </summary>
        Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(DistinguishedName Subject, string KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm, CancellationToken cancellationToken = default);
        Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Apart from the cancellation token, this form has eight parameters, two of them
        /// System.DateTime values for the validity bounds, with the earlier bound first. Extension
        /// is an array.
        /// </summary>
        Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(string X509Version, DistinguishedName Subject, string KeyID, string Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension, CancellationToken cancellationToken = default);
        Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// PrivateKeyRequired is a bool passed after the two alias strings.
        /// </summary>
        Task<UploadCertificateResponse> UploadCertificateAsync(byte[] Certificate, string Alias, string KeyAlias, bool PrivateKeyRequired, CancellationToken cancellationToken = default);
        Task<GetCertificateResponse> GetCertificateAsync(GetCertificateRequest request, CancellationToken cancellationToken = default);
        Task<GetCertificateResponse> GetCertificateAsync(string CertificateID, CancellationToken cancellationToken = default);
        Task<GetAllCertificatesResponse> GetAllCertificatesAsync(GetAllCertificatesRequest request, CancellationToken cancellationToken = default);
        Task<GetAllCertificatesResponse> GetAllCertificatesAsync(CancellationToken cancellationToken = default);
        Task<DeleteCertificateResponse> DeleteCertificateAsync(DeleteCertificateRequest request, CancellationToken cancellationToken = default);
        Task<DeleteCertificateResponse> DeleteCertificateAsync(string CertificateID, CancellationToken cancellationToken = default);
        Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CreateCertificationPathRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The certificates of the path are given as one CertificateIDs object, followed by the
        /// alias for the new path.
        /// </summary>
        Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CertificateIDs CertificateIDs, string Alias, CancellationToken cancellationToken = default);
        Task<GetCertificationPathResponse> GetCertificationPathAsync(GetCertificationPathRequest request, CancellationToken cancellationToken = default);
        Task<GetCertificationPathResponse> GetCertificationPathAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request, CancellationToken cancellationToken = default);
        Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(CancellationToken cancellationToken = default);
        Task<SetCertificationPathResponse> SetCertificationPathAsync(SetCertificationPathRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set takes the ID of the path to change and a whole CertificationPath object.
        /// </summary>
        Task<SetCertificationPathResponse> SetCertificationPathAsync(string CertificationPathID, CertificationPath CertificationPath, CancellationToken cancellationToken = default);
        Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(DeleteCertificationPathRequest request, CancellationToken cancellationToken = default);
        Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<UploadPassphraseResponse> UploadPassphraseAsync(UploadPassphraseRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The passphrase is passed as a plain string, with its alias second.
        /// </summary>
        Task<UploadPassphraseResponse> UploadPassphraseAsync(string Passphrase, string PassphraseAlias, CancellationToken cancellationToken = default);
        Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(GetAllPassphrasesRequest request, CancellationToken cancellationToken = default);
        Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(CancellationToken cancellationToken = default);
        Task<DeletePassphraseResponse> DeletePassphraseAsync(DeletePassphraseRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A passphrase is deleted by its ID, not by its alias.
        /// </summary>
        Task<DeletePassphraseResponse> DeletePassphraseAsync(string PassphraseID, CancellationToken cancellationToken = default);
        Task<UploadCRLResponse> UploadCRLAsync(UploadCRLRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Besides the CRL bytes and alias, this takes an UploadCRLAnyParameters object.
        /// </summary>
        Task<UploadCRLResponse> UploadCRLAsync(byte[] Crl, string Alias, UploadCRLAnyParameters anyParameters, CancellationToken cancellationToken = default);
        Task<GetCRLResponse> GetCRLAsync(GetCRLRequest request, CancellationToken cancellationToken = default);
        Task<GetCRLResponse> GetCRLAsync(string CrlID, CancellationToken cancellationToken = default);
        Task<GetAllCRLsResponse> GetAllCRLsAsync(GetAllCRLsRequest request, CancellationToken cancellationToken = default);
        Task<GetAllCRLsResponse> GetAllCRLsAsync(CancellationToken cancellationToken = default);
        Task<DeleteCRLResponse> DeleteCRLAsync(DeleteCRLRequest request, CancellationToken cancellationToken = default);
        Task<DeleteCRLResponse> DeleteCRLAsync(string CrlID, CancellationToken cancellationToken = default);
        Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// TrustAnchor is an array. The last value before the token is a
        /// CreateCertPathValidationPolicyAnyParameters object.
        /// </summary>
        Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters, CancellationToken cancellationToken = default);
        Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default);
        Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default);
        Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request, CancellationToken cancellationToken = default);
        Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(CancellationToken cancellationToken = default);
        Task<SetCertPathValidationPolicyResponse> SetCertPathValidationPolicyAsync(SetCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set takes the policy ID and a whole CertPathValidationPolicy object, in the same way as
        /// SetCertificationPathAsync.
        /// </summary>
        Task<SetCertPathValidationPolicyResponse> SetCertPathValidationPolicyAsync(string CertPathValidationPolicyID, CertPathValidationPolicy CertPathValidationPolicy, CancellationToken cancellationToken = default);
        Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A policy is deleted by its string ID alone.
        /// </summary>
        Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default);
    }
}
