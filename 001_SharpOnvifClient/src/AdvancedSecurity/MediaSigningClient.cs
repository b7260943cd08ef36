/*
 * Sends the media signing operations as SOAP calls through SoapClientBase.InvokeAsync. Each
 * operation has one overload that takes a prebuilt request. A second overload builds that request
 * from plain arguments, or from none for the Get call, and forwards to the first. ResolveXmlType
 * answers contract lookups by namespace and name through XmlTypeFactory. The constructors differ
 * only in how the settings are created before they reach the base constructor, and the class keeps
 * no fields of its own.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Wraps ONVIF Advanced Security Media Signing Service.
    /// </summary>
    public class MediaSigningClient : SoapClientBase, MediaSigning
    {
        /// <summary>
        /// Chains to the settings constructor with an OnvifClientSettings built with no arguments.
        /// </summary>
        public MediaSigningClient(string endpointUri) : this(endpointUri, new OnvifClientSettings())
        {
            
        }
        
        /// <summary>
        /// Packs the user name and password into OnvifClientSettings and hands them on through that
        /// settings object.
        /// </summary>
        public MediaSigningClient(string endpointUri, string userName, string password) : this(endpointUri, new OnvifClientSettings(userName, password))
        {
            
        }
        
        /// <summary>
        /// Every constructor ends here, passing the endpoint URI and settings unchanged to
        /// SoapClientBase.
        /// </summary>
        public MediaSigningClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings)
        {
            
        }
        /// <summary>
        /// Delegates every namespace and name lookup to the shared XmlTypeFactory rather than
        /// keeping a table in this client.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);
            /// <summary>
            /// The action is the service namespace, a slash and the operation name, which matches
            /// the request's XmlRoot name. The lambda gives InvokeAsync a new response object on
            /// each call.
            /// </summary>
            public Task<AddMediaSigningCertificateAssignmentResponse> AddMediaSigningCertificateAssignmentAsync(AddMediaSigningCertificateAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<AddMediaSigningCertificateAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/AddMediaSigningCertificateAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AddMediaSigningCertificateAssignment", request, () => new AddMediaSigningCertificateAssignmentResponse(), cancellationToken);

            /// <summary>
            /// Wraps a single certification path ID in a request and forwards, so both overloads
            /// send the same body.
            /// </summary>
            public Task<AddMediaSigningCertificateAssignmentResponse> AddMediaSigningCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default)
                => AddMediaSigningCertificateAssignmentAsync(new AddMediaSigningCertificateAssignmentRequest(CertificationPathID), cancellationToken);

            /// <summary>
            /// Same action-building pattern as the add call, aimed at
            /// RemoveMediaSigningCertificateAssignment.
            /// </summary>
            public Task<RemoveMediaSigningCertificateAssignmentResponse> RemoveMediaSigningCertificateAssignmentAsync(RemoveMediaSigningCertificateAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<RemoveMediaSigningCertificateAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveMediaSigningCertificateAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "RemoveMediaSigningCertificateAssignment", request, () => new RemoveMediaSigningCertificateAssignmentResponse(), cancellationToken);

            /// <summary>
            /// The ID names the assignment to drop and is wrapped exactly as in the add overload.
            /// </summary>
            public Task<RemoveMediaSigningCertificateAssignmentResponse> RemoveMediaSigningCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default)
                => RemoveMediaSigningCertificateAssignmentAsync(new RemoveMediaSigningCertificateAssignmentRequest(CertificationPathID), cancellationToken);

            /// <summary>
            /// Lists the current media signing assignments, the state changed by the add and remove
            /// calls.
            /// </summary>
            public Task<GetAssignedMediaSigningCertificatesResponse> GetAssignedMediaSigningCertificatesAsync(GetAssignedMediaSigningCertificatesRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetAssignedMediaSigningCertificatesResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedMediaSigningCertificates", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetAssignedMediaSigningCertificates", request, () => new GetAssignedMediaSigningCertificatesResponse(), cancellationToken);

            /// <summary>
            /// Sends a default-constructed request, so callers need to supply only a cancellation
            /// token.
            /// </summary>
            public Task<GetAssignedMediaSigningCertificatesResponse> GetAssignedMediaSigningCertificatesAsync(CancellationToken cancellationToken = default)
                => GetAssignedMediaSigningCertificatesAsync(new GetAssignedMediaSigningCertificatesRequest(), cancellationToken);
    }
}
