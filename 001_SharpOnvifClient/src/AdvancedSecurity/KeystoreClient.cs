using System;
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
	/// <summary>
	/// Client for the keystore operations of the advanced security service. Each operation comes as
	/// a pair. One overload takes a prebuilt request object and does the actual call. The other
	/// takes the request fields as parameters, builds the request and forwards to the first, adding
	/// nothing else.
	/// </summary>
	public class KeystoreClient : SoapClientBase, Keystore
	{
		/// <summary>
		/// No credentials are given, so the default settings are used. This suits devices that
		/// accept calls without login.
		/// </summary>
		public KeystoreClient(string endpointUri) : base(endpointUri, new OnvifClientSettings()) { }
		/// <summary>
		/// The user name and password go into the settings object the base class receives. This
		/// client keeps no copy of them.
		/// </summary>
		public KeystoreClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password)) { }
		/// <summary>
		/// Lets the caller supply any settings object, for example one shared by several service
		/// clients.
		/// </summary>
		public KeystoreClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings) { }

		/// <summary>
		/// Maps a namespace and element name found in a reply to the contract type used to read it.
		/// Every lookup goes to XmlTypeFactory, so a type that factory does not know cannot be read
		/// by this client.
		/// </summary>
		protected override XmlContract ResolveXmlType(string ns, string name)
		{
			return XmlTypeFactory.Create(ns, name);
		}

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair
        /// </summary>
        public Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request, CancellationToken cancellationToken = default)
        {
            // Every operation passes the same four things: the SOAP action, the service namespace,
            // the request element name, and a factory for an empty response. The action ends with
            // the element name and starts with the namespace, so all three must be changed
            // together. Under SOAP, the action and body element are what tell the device which
            // operation to run.
            return base.InvokeAsync<CreateRSAKeyPairResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreateRSAKeyPair",
                request,
                () => new CreateRSAKeyPairResponse(),
                cancellationToken);
        }

        // this operation generates a new RSA key-pair for the device and stores the generated key-pair in the device keystore. 
        // device can generate a private key and a corresponding public key and store both in its private keystore.
        // The Alias of the generated keypair can be included as part of the command.
        public Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(System.String KeyLength, System.String Alias, CancellationToken cancellationToken = default)
        {
            // The parameters are passed to the request in the order the constructor expects:
            // KeyLength first, then Alias. Swapping two string arguments here would still compile.
            return CreateRSAKeyPairAsync(new CreateRSAKeyPairRequest(KeyLength, Alias), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreateECCKeyPair
        /// </summary>
        public Task<CreateECCKeyPairResponse> CreateECCKeyPairAsync(CreateECCKeyPairRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateECCKeyPairResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateECCKeyPair",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreateECCKeyPair",
                request,
                () => new CreateECCKeyPairResponse(),
                cancellationToken);
        }

        // this operation generates a new ECC key-pair for the device and stores the generated key-pair in the device keystore. 
        // The device generates a private key and a corresponding public key and store both in its private keystore.
        // The Alias of the generated keypair can be included as part of the command.
        public Task<CreateECCKeyPairResponse> CreateECCKeyPairAsync(System.String EllipticCurve, System.String Alias, CancellationToken cancellationToken = default)
        {
            // EllipticCurve and Alias are both strings, so their order must match the request
            // constructor. A swap would not be caught when building.
            return CreateECCKeyPairAsync(new CreateECCKeyPairRequest(EllipticCurve, Alias), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8
        /// </summary>
        public Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<UploadKeyPairInPKCS8Response>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "UploadKeyPairInPKCS8",
                request,
                () => new UploadKeyPairInPKCS8Response(),
                cancellationToken);
        }

        // this operation uploads a key-pair that was generated outside of the scope of ONVIF standard.
        // A device uploads a key-pair generated outside of its scope of control and store it in the device keystore.
        // The Alias of the generated keypair can be included as part of the command.
        public Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(System.Byte[] KeyPair, System.String Alias, System.String EncryptionPassphraseID, System.String EncryptionPassphrase, CancellationToken cancellationToken = default)
        {
            // All four values after KeyPair are strings. The order Alias, EncryptionPassphraseID,
            // EncryptionPassphrase must match the request constructor exactly, or the passphrase
            // ends up in an ID field without any compile error.
            return UploadKeyPairInPKCS8Async(new UploadKeyPairInPKCS8Request(KeyPair, Alias, EncryptionPassphraseID, EncryptionPassphrase), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12
        /// </summary>
        public Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<UploadCertificateWithPrivateKeyInPKCS12Response>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "UploadCertificateWithPrivateKeyInPKCS12",
                request,
                () => new UploadCertificateWithPrivateKeyInPKCS12Response(),
                cancellationToken);
        }

        // this operation uploads a certificate and private key object encapsulated in a PKCS#12 format to the device.
        // The CertificationPathAlias must be included if the optional IgnoreAdditionalCertificates flag is set to false. 
        // The KeyAlias indicates the keystore to store the key entry when it is specified. 
        // The user specified passphrases IDs and export passphrase must be provided if those elements are used to encrypt the PKCS#12 message. 
        // The passphrase's IDs are opaque data strings.
        public Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(System.Byte[] CertWithPrivateKey, System.String CertificationPathAlias, System.String KeyAlias, System.Boolean IgnoreAdditionalCertificates, System.String IntegrityPassphraseID, System.String EncryptionPassphraseID, System.String Passphrase, CancellationToken cancellationToken = default)
        {
            // The argument order must match the request constructor. Four string values and one
            // Boolean sit next to each other, and the compiler only checks the types.
            // IntegrityPassphraseID and EncryptionPassphraseID are both strings and easy to
            // transpose.
            return UploadCertificateWithPrivateKeyInPKCS12Async(new UploadCertificateWithPrivateKeyInPKCS12Request(CertWithPrivateKey, CertificationPathAlias, KeyAlias, IgnoreAdditionalCertificates, IntegrityPassphraseID, EncryptionPassphraseID, Passphrase), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus
        /// </summary>
        public Task<GetKeyStatusResponse> GetKeyStatusAsync(GetKeyStatusRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetKeyStatusResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetKeyStatus",
                request,
                () => new GetKeyStatusResponse(),
                cancellationToken);
        }

        // this operation returns an indication, in the form of a Boolean, regarding the existence of key (public or secret).
        public Task<GetKeyStatusResponse> GetKeyStatusAsync(System.String KeyID, CancellationToken cancellationToken = default)
        {
            // The request carries only the key ID. The Boolean answer comes back in the response
            // object.
            return GetKeyStatusAsync(new GetKeyStatusRequest(KeyID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus
        /// </summary>
        public Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetPrivateKeyStatusResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetPrivateKeyStatus",
                request,
                () => new GetPrivateKeyStatusResponse(),
                cancellationToken);
        }

        // this operation returns an indication, in the form of a Boolean, regarding the existence of a private key in response to an element containing the key's id.
        public Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(System.String KeyID, CancellationToken cancellationToken = default)
        {
            // Takes the same single key ID as GetKeyStatusAsync but asks only about the private
            // key.
            return GetPrivateKeyStatusAsync(new GetPrivateKeyStatusRequest(KeyID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys
        /// </summary>
        public Task<GetAllKeysResponse> GetAllKeysAsync(GetAllKeysRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllKeysResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllKeys",
                request,
                () => new GetAllKeysResponse(),
                cancellationToken);
        }

        // this operation returns a list of keys (identified by KeyIDs) available in the keystore.
        public Task<GetAllKeysResponse> GetAllKeysAsync(CancellationToken cancellationToken = default)
        {
            // Listing takes no input, so an empty request object is sent.
            return GetAllKeysAsync(new GetAllKeysRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey
        /// </summary>
        public Task<DeleteKeyResponse> DeleteKeyAsync(DeleteKeyRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteKeyResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeleteKey",
                request,
                () => new DeleteKeyResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the key with the given ID from the device keystore.
        /// </summary>
        public Task<DeleteKeyResponse> DeleteKeyAsync(System.String KeyID, CancellationToken cancellationToken = default)
        {
            // The ID is passed through unchanged. Any check that the key exists is left to the
            // device.
            return DeleteKeyAsync(new DeleteKeyRequest(KeyID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR
        /// </summary>
        public Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreatePKCS10CSRResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreatePKCS10CSR",
                request,
                () => new CreatePKCS10CSRResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation creates a PKCS#10 CSR (see RFC2986) for the device private key indicated by KeyID as part of the request. The CSR request is returned as part of the response. The CSR request contains the public-key part of the key-pair and the signed by the device private key.
        /// </summary>
        public Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(DistinguishedName Subject, System.String KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm, CancellationToken cancellationToken = default)
        {
            // Subject, KeyID, CSRAttribute and SignatureAlgorithm are passed in the order the
            // request constructor expects.
            return CreatePKCS10CSRAsync(new CreatePKCS10CSRRequest(Subject, KeyID, CSRAttribute, SignatureAlgorithm), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate
        /// </summary>
        public Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateSelfSignedCertificateResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreateSelfSignedCertificate",
                request,
                () => new CreateSelfSignedCertificateResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation creates a self-signed certificate for a device-generated key identified by its KeyID.
        ///  The Alias is optional and may be assigned by the device when the self-signed certificate was created.
        /// </summary>
        public Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(System.String X509Version, DistinguishedName Subject, System.String KeyID, System.String Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension, CancellationToken cancellationToken = default)
        {
            // notValidBefore and notValidAfter are both DateTime, so swapping them still compiles.
            // Their order here must match the request constructor. X509Version, KeyID and Alias
            // are likewise all strings.
            return CreateSelfSignedCertificateAsync(new CreateSelfSignedCertificateRequest(X509Version, Subject, KeyID, Alias, notValidBefore, notValidAfter, SignatureAlgorithm, Extension), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate
        /// </summary>
        public Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<UploadCertificateResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "UploadCertificate",
                request,
                () => new UploadCertificateResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation uploads a certificate to the device. The certificate is encoded in DER form.
        /// If the end-entity certificate of the certificate path needs a corresponding private-key to be
        /// stored, the device may require this operation to include the Key/@id of the private key. 
        /// The UI/HTTP implementation requires the certificate to be base-64 encoding of the DER form. 
        /// </summary>
        public Task<UploadCertificateResponse> UploadCertificateAsync(System.Byte[] Certificate, System.String Alias, System.String KeyAlias, System.Boolean PrivateKeyRequired, CancellationToken cancellationToken = default)
        {
            // Alias and KeyAlias are both strings and are forwarded in that order.
            // PrivateKeyRequired goes last.
            return UploadCertificateAsync(new UploadCertificateRequest(Certificate, Alias, KeyAlias, PrivateKeyRequired), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate
        /// </summary>
        public Task<GetCertificateResponse> GetCertificateAsync(GetCertificateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetCertificateResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetCertificate",
                request,
                () => new GetCertificateResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation returns the certificate associated with the certificateID provided as an input element. The returned certificate is DER encoded. The UI/HTTP implementation requires the certificate to be base-64 encoding of the DER form. 
        /// </summary>
        public Task<GetCertificateResponse> GetCertificateAsync(System.String CertificateID, CancellationToken cancellationToken = default)
        {
            // Only the certificate ID is sent. The certificate bytes come back in the response.
            return GetCertificateAsync(new GetCertificateRequest(CertificateID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates
        /// </summary>
        public Task<GetAllCertificatesResponse> GetAllCertificatesAsync(GetAllCertificatesRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllCertificatesResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllCertificates",
                request,
                () => new GetAllCertificatesResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation returns a list of certificates (identified by CertificateID) available on the device.
        /// </summary>
        public Task<GetAllCertificatesResponse> GetAllCertificatesAsync(CancellationToken cancellationToken = default)
        {
            // Sends an empty request. The device decides which certificates to list.
            return GetAllCertificatesAsync(new GetAllCertificatesRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate
        /// </summary>
        public Task<DeleteCertificateResponse> DeleteCertificateAsync(DeleteCertificateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteCertificateResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeleteCertificate",
                request,
                () => new DeleteCertificateResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the certificate with the given ID from the device.
        /// </summary>
        public Task<DeleteCertificateResponse> DeleteCertificateAsync(System.String CertificateID, CancellationToken cancellationToken = default)
        {
            // The ID is forwarded as given.
            return DeleteCertificateAsync(new DeleteCertificateRequest(CertificateID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath
        /// </summary>
        public Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CreateCertificationPathRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateCertificationPathResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreateCertificationPath",
                request,
                () => new CreateCertificationPathResponse(),
                cancellationToken);
        }

        // this operation creates a certification path comprising the certificates identified by their CertificateIDs for the input.
        public Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CertificateIDs CertificateIDs, System.String Alias, CancellationToken cancellationToken = default)
        {
            // The CertificateIDs object is forwarded as given. Any order of certificates inside it
            // is set by the caller.
            return CreateCertificationPathAsync(new CreateCertificationPathRequest(CertificateIDs, Alias), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath
        /// </summary>
        public Task<GetCertificationPathResponse> GetCertificationPathAsync(GetCertificationPathRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetCertificationPathResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetCertificationPath",
                request,
                () => new GetCertificationPathResponse(),
                cancellationToken);
        }

        // this operation returns the certification path associated with the CertificationPathID provided as an input element.
        public Task<GetCertificationPathResponse> GetCertificationPathAsync(System.String CertificationPathID, CancellationToken cancellationToken = default)
        {
            // Only the path ID is sent.
            return GetCertificationPathAsync(new GetCertificationPathRequest(CertificationPathID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths
        /// </summary>
        public Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllCertificationPathsResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllCertificationPaths",
                request,
                () => new GetAllCertificationPathsResponse(),
                cancellationToken);
        }

        // this operation returns a list of certification paths (identified by CertificationPathID) available on the device.
        public Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(CancellationToken cancellationToken = default)
        {
            // Sends an empty request, the same as the other list operations in this client.
            return GetAllCertificationPathsAsync(new GetAllCertificationPathsRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/SetCertificationPath
        /// </summary>
        public Task<SetCertificationPathResponse> SetCertificationPathAsync(SetCertificationPathRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetCertificationPathResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/SetCertificationPath",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "SetCertificationPath",
                request,
                () => new SetCertificationPathResponse(),
                cancellationToken);
        }

        // this operation modifies the certification path associated with the CertificationPathID provided as an input element.
        public Task<SetCertificationPathResponse> SetCertificationPathAsync(System.String CertificationPathID, CertificationPath CertificationPath, CancellationToken cancellationToken = default)
        {
            // The ID chooses which path is changed. The CertificationPath object carries its new
            // content.
            return SetCertificationPathAsync(new SetCertificationPathRequest(CertificationPathID, CertificationPath), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath
        /// </summary>
        public Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(DeleteCertificationPathRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteCertificationPathResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeleteCertificationPath",
                request,
                () => new DeleteCertificationPathResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the certification path with the given ID.
        /// </summary>
        public Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(System.String CertificationPathID, CancellationToken cancellationToken = default)
        {
            // The ID is forwarded as given.
            return DeleteCertificationPathAsync(new DeleteCertificationPathRequest(CertificationPathID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase
        /// </summary>
        public Task<UploadPassphraseResponse> UploadPassphraseAsync(UploadPassphraseRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<UploadPassphraseResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "UploadPassphrase",
                request,
                () => new UploadPassphraseResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation uploads a passphrase and passphrase alias to the device.
        /// </summary>
        public Task<UploadPassphraseResponse> UploadPassphraseAsync(System.String Passphrase, System.String PassphraseAlias, CancellationToken cancellationToken = default)
        {
            // Passphrase comes before PassphraseAlias. Both are strings, so swapping them would
            // send the secret as the alias.
            return UploadPassphraseAsync(new UploadPassphraseRequest(Passphrase, PassphraseAlias), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases
        /// </summary>
        public Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(GetAllPassphrasesRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllPassphrasesResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllPassphrases",
                request,
                () => new GetAllPassphrasesResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation returns a list of passphrase IDs.
        /// </summary>
        public Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(CancellationToken cancellationToken = default)
        {
            // Sends an empty request. The response lists passphrase IDs.
            return GetAllPassphrasesAsync(new GetAllPassphrasesRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase
        /// </summary>
        public Task<DeletePassphraseResponse> DeletePassphraseAsync(DeletePassphraseRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeletePassphraseResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeletePassphrase",
                request,
                () => new DeletePassphraseResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the passphrase with the given ID.
        /// </summary>
        public Task<DeletePassphraseResponse> DeletePassphraseAsync(System.String PassphraseID, CancellationToken cancellationToken = default)
        {
            // The ID is forwarded as given.
            return DeletePassphraseAsync(new DeletePassphraseRequest(PassphraseID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL
        /// </summary>
        public Task<UploadCRLResponse> UploadCRLAsync(UploadCRLRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<UploadCRLResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "UploadCRL",
                request,
                () => new UploadCRLResponse(),
                cancellationToken);
        }

        /// <summary>
        ///  this operation uploads a CRL and a CRL alias to the device.
        /// </summary>
        public Task<UploadCRLResponse> UploadCRLAsync(System.Byte[] Crl, System.String Alias, UploadCRLAnyParameters anyParameters, CancellationToken cancellationToken = default)
        {
            // anyParameters is passed through to the request unchanged, next to the CRL bytes and
            // the alias.
            return UploadCRLAsync(new UploadCRLRequest(Crl, Alias, anyParameters), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL
        /// </summary>
        public Task<GetCRLResponse> GetCRLAsync(GetCRLRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetCRLResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetCRL",
                request,
                () => new GetCRLResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation returns the CRL associated with the CRLID provided as an input element.
        /// </summary>
        public Task<GetCRLResponse> GetCRLAsync(System.String CrlID, CancellationToken cancellationToken = default)
        {
            // Only the CRL ID is sent.
            return GetCRLAsync(new GetCRLRequest(CrlID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs
        /// </summary>
        public Task<GetAllCRLsResponse> GetAllCRLsAsync(GetAllCRLsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllCRLsResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllCRLs",
                request,
                () => new GetAllCRLsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// this operation returns a list of CRLs (identified by CRLID) available in the device.
        /// </summary>
        public Task<GetAllCRLsResponse> GetAllCRLsAsync(CancellationToken cancellationToken = default)
        {
            // Sends an empty request.
            return GetAllCRLsAsync(new GetAllCRLsRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL
        /// </summary>
        public Task<DeleteCRLResponse> DeleteCRLAsync(DeleteCRLRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteCRLResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeleteCRL",
                request,
                () => new DeleteCRLResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the CRL with the given ID.
        /// </summary>
        public Task<DeleteCRLResponse> DeleteCRLAsync(System.String CrlID, CancellationToken cancellationToken = default)
        {
            // The ID is forwarded as given.
            return DeleteCRLAsync(new DeleteCRLRequest(CrlID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy
        /// </summary>
        public Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateCertPathValidationPolicyResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "CreateCertPathValidationPolicy",
                request,
                () => new CreateCertPathValidationPolicyResponse(),
                cancellationToken);
        }

        /// <summary>
        ///  this operation creates a certification path validation policy for certificate validation.
        /// </summary>
        public Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(System.String Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters, CancellationToken cancellationToken = default)
        {
            // Alias, Parameters, TrustAnchor and anyParameters are forwarded in that order. The
            // trust anchor array is passed as the caller gave it.
            return CreateCertPathValidationPolicyAsync(new CreateCertPathValidationPolicyRequest(Alias, Parameters, TrustAnchor, anyParameters), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy
        /// </summary>
        public Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetCertPathValidationPolicyResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetCertPathValidationPolicy",
                request,
                () => new GetCertPathValidationPolicyResponse(),
                cancellationToken);
        }

        // this operation returns the certification path validation policy associated with the CertPathValidationPolicyID provided as an input element.
        public Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(System.String CertPathValidationPolicyID, CancellationToken cancellationToken = default)
        {
            // Only the policy ID is sent.
            return GetCertPathValidationPolicyAsync(new GetCertPathValidationPolicyRequest(CertPathValidationPolicyID), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies
        /// </summary>
        public Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetAllCertPathValidationPoliciesResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "GetAllCertPathValidationPolicies",
                request,
                () => new GetAllCertPathValidationPoliciesResponse(),
                cancellationToken);
        }

        // this operation returns a list of certification path validation policies (identified by CertPathValidationPolicyID) available in the device. 
        public Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(CancellationToken cancellationToken = default)
        {
            // Sends an empty request.
            return GetAllCertPathValidationPoliciesAsync(new GetAllCertPathValidationPoliciesRequest(), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/SetCertPathValidationPolicy
        /// </summary>
        public Task<SetCertPathValidationPolicyResponse> SetCertPathValidationPolicyAsync(SetCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetCertPathValidationPolicyResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/SetCertPathValidationPolicy",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "SetCertPathValidationPolicy",
                request,
                () => new SetCertPathValidationPolicyResponse(),
                cancellationToken);
        }

        // this operation modifies the certification path validation policy associated with the CertPathValidationPolicyID provided as an input element.
        public Task<SetCertPathValidationPolicyResponse> SetCertPathValidationPolicyAsync(System.String CertPathValidationPolicyID, CertPathValidationPolicy CertPathValidationPolicy, CancellationToken cancellationToken = default)
        {
            // The ID chooses which policy is changed. The CertPathValidationPolicy object carries
            // its new content.
            return SetCertPathValidationPolicyAsync(new SetCertPathValidationPolicyRequest(CertPathValidationPolicyID, CertPathValidationPolicy), cancellationToken);
        }

        /// <summary>
        /// Asynchronous reference https://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy
        /// </summary>
        public Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteCertPathValidationPolicyResponse>(
                "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy",
                "http://www.onvif.org/ver10/advancedsecurity/wsdl",
                "DeleteCertPathValidationPolicy",
                request,
                () => new DeleteCertPathValidationPolicyResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Removes the certification path validation policy with the given ID.
        /// </summary>
        public Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(System.String CertPathValidationPolicyID, CancellationToken cancellationToken = default)
        {
            // The ID is forwarded as given.
            return DeleteCertPathValidationPolicyAsync(new DeleteCertPathValidationPolicyRequest(CertPathValidationPolicyID), cancellationToken);
        }
    }
}
