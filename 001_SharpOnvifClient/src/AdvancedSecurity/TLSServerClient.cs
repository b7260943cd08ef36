/*
 * Exposes the TLS server operations of the advanced security service as asynchronous SOAP calls.
 * These cover server certificate assignments, enabled TLS versions, the client authentication
 * flag, the CnMapsToUser flag and assignments of certification path validation policies. Each
 * operation follows one pattern. A request overload calls InvokeAsync with an action URI formed
 * from the service namespace and operation name, plus the namespace, the operation name, the
 * request and a factory for the response type. A second overload builds the request from plain
 * values and forwards to the first. The class declares no fields and imposes no order of calls
 * itself.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Wraps ONVIF Advanced Security TLS Server Service.
    /// </summary>
    public class TLSServerClient : SoapClientBase, TLSServer
    {
        /// <summary>
        /// Chains to the settings constructor with an OnvifClientSettings built with no arguments,
        /// so this overload supplies no credentials.
        /// </summary>
        public TLSServerClient(string endpointUri) : this(endpointUri, new OnvifClientSettings())
        {
            
        }
        
        /// <summary>
        /// Wraps the user name and password in OnvifClientSettings; the base class receives them
        /// only through that object.
        /// </summary>
        public TLSServerClient(string endpointUri, string userName, string password) : this(endpointUri, new OnvifClientSettings(userName, password))
        {
            
        }
        
        /// <summary>
        /// Last constructor in the chain, where the endpoint URI and settings go straight to
        /// SoapClientBase.
        /// </summary>
        public TLSServerClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings)
        {
            
        }
        /// <summary>
        /// Contract lookup by XML namespace and local name goes through the shared XmlTypeFactory,
        /// as in MediaSigningClient.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);
            /// <summary>
            /// The action is the service namespace followed by a slash and
            /// AddServerCertificateAssignment, and the lambda supplies a fresh response object for
            /// each call.
            /// </summary>
            public Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(AddServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<AddServerCertificateAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/AddServerCertificateAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AddServerCertificateAssignment", request, () => new AddServerCertificateAssignmentResponse(), cancellationToken);

            /// <summary>
            /// Wraps one certification path ID in a request and forwards, so the string and request
            /// overloads send the same body.
            /// </summary>
            public Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default)
                => AddServerCertificateAssignmentAsync(new AddServerCertificateAssignmentRequest(CertificationPathID), cancellationToken);

            /// <summary>
            /// Mirrors the add call, with only the action and operation name changed.
            /// </summary>
            public Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(RemoveServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<RemoveServerCertificateAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveServerCertificateAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "RemoveServerCertificateAssignment", request, () => new RemoveServerCertificateAssignmentResponse(), cancellationToken);

            /// <summary>
            /// The ID of the certification path whose assignment is removed is packed into the
            /// request before forwarding.
            /// </summary>
            public Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default)
                => RemoveServerCertificateAssignmentAsync(new RemoveServerCertificateAssignmentRequest(CertificationPathID), cancellationToken);

            /// <summary>
            /// Replacement travels as one SOAP call rather than as separate remove and add calls.
            /// </summary>
            public Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(ReplaceServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<ReplaceServerCertificateAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceServerCertificateAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "ReplaceServerCertificateAssignment", request, () => new ReplaceServerCertificateAssignmentResponse(), cancellationToken);

            /// <summary>
            /// Argument order matters: the first string is the old certification path ID and the
            /// second the new one, and they reach the request constructor in that order.
            /// </summary>
            public Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(string OldCertificationPathID, string NewCertificationPathID, CancellationToken cancellationToken = default)
                => ReplaceServerCertificateAssignmentAsync(new ReplaceServerCertificateAssignmentRequest(OldCertificationPathID, NewCertificationPathID), cancellationToken);

            /// <summary>
            /// Sends the desired TLS versions under the SetEnabledTLSVersions action and expects a
            /// SetEnabledTLSVersionsResponse back.
            /// </summary>
            public Task<SetEnabledTLSVersionsResponse> SetEnabledTLSVersionsAsync(SetEnabledTLSVersionsRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<SetEnabledTLSVersionsResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/SetEnabledTLSVersions", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "SetEnabledTLSVersions", request, () => new SetEnabledTLSVersionsResponse(), cancellationToken);

            /// <summary>
            /// The Versions array goes straight into the request constructor, and this overload
            /// adds no checks of its own.
            /// </summary>
            public Task<SetEnabledTLSVersionsResponse> SetEnabledTLSVersionsAsync(string[] Versions, CancellationToken cancellationToken = default)
                => SetEnabledTLSVersionsAsync(new SetEnabledTLSVersionsRequest(Versions), cancellationToken);

            /// <summary>
            /// Reads back the enabled versions, which can confirm a change made through
            /// SetEnabledTLSVersionsAsync.
            /// </summary>
            public Task<GetEnabledTLSVersionsResponse> GetEnabledTLSVersionsAsync(GetEnabledTLSVersionsRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetEnabledTLSVersionsResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetEnabledTLSVersions", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetEnabledTLSVersions", request, () => new GetEnabledTLSVersionsResponse(), cancellationToken);

            /// <summary>
            /// Needs no arguments, because a default-constructed GetEnabledTLSVersionsRequest is
            /// sent.
            /// </summary>
            public Task<GetEnabledTLSVersionsResponse> GetEnabledTLSVersionsAsync(CancellationToken cancellationToken = default)
                => GetEnabledTLSVersionsAsync(new GetEnabledTLSVersionsRequest(), cancellationToken);

            /// <summary>
            /// Lists server certificate assignments, the state changed by the add, remove and
            /// replace calls above.
            /// </summary>
            public Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync(GetAssignedServerCertificatesRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetAssignedServerCertificatesResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedServerCertificates", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetAssignedServerCertificates", request, () => new GetAssignedServerCertificatesResponse(), cancellationToken);

            /// <summary>
            /// Sends a default-constructed request, so only a cancellation token is needed.
            /// </summary>
            public Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync(CancellationToken cancellationToken = default)
                => GetAssignedServerCertificatesAsync(new GetAssignedServerCertificatesRequest(), cancellationToken);

            /// <summary>
            /// Sends the client authentication flag in a SetClientAuthenticationRequiredRequest
            /// under its own action URI.
            /// </summary>
            public Task<SetClientAuthenticationRequiredResponse> SetClientAuthenticationRequiredAsync(SetClientAuthenticationRequiredRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<SetClientAuthenticationRequiredResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/SetClientAuthenticationRequired", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "SetClientAuthenticationRequired", request, () => new SetClientAuthenticationRequiredResponse(), cancellationToken);

            /// <summary>
            /// The bool is passed to the request constructor unchanged.
            /// </summary>
            public Task<SetClientAuthenticationRequiredResponse> SetClientAuthenticationRequiredAsync(bool clientAuthenticationRequired, CancellationToken cancellationToken = default)
                => SetClientAuthenticationRequiredAsync(new SetClientAuthenticationRequiredRequest(clientAuthenticationRequired), cancellationToken);

            /// <summary>
            /// Reads the current client authentication setting as a
            /// GetClientAuthenticationRequiredResponse.
            /// </summary>
            public Task<GetClientAuthenticationRequiredResponse> GetClientAuthenticationRequiredAsync(GetClientAuthenticationRequiredRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetClientAuthenticationRequiredResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetClientAuthenticationRequired", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetClientAuthenticationRequired", request, () => new GetClientAuthenticationRequiredResponse(), cancellationToken);

            /// <summary>
            /// Takes no arguments and sends a default-constructed request.
            /// </summary>
            public Task<GetClientAuthenticationRequiredResponse> GetClientAuthenticationRequiredAsync(CancellationToken cancellationToken = default)
                => GetClientAuthenticationRequiredAsync(new GetClientAuthenticationRequiredRequest(), cancellationToken);

            /// <summary>
            /// Sends the CnMapsToUser flag under the SetCnMapsToUser action.
            /// </summary>
            public Task<SetCnMapsToUserResponse> SetCnMapsToUserAsync(SetCnMapsToUserRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<SetCnMapsToUserResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/SetCnMapsToUser", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "SetCnMapsToUser", request, () => new SetCnMapsToUserResponse(), cancellationToken);

            /// <summary>
            /// Wraps cnMapsToUser in the request and forwards, the same pattern as the client
            /// authentication setter.
            /// </summary>
            public Task<SetCnMapsToUserResponse> SetCnMapsToUserAsync(bool cnMapsToUser, CancellationToken cancellationToken = default)
                => SetCnMapsToUserAsync(new SetCnMapsToUserRequest(cnMapsToUser), cancellationToken);

            /// <summary>
            /// Reads the CnMapsToUser setting back in a GetCnMapsToUserResponse.
            /// </summary>
            public Task<GetCnMapsToUserResponse> GetCnMapsToUserAsync(GetCnMapsToUserRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetCnMapsToUserResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCnMapsToUser", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetCnMapsToUser", request, () => new GetCnMapsToUserResponse(), cancellationToken);

            /// <summary>
            /// Takes no arguments and sends a default-constructed GetCnMapsToUserRequest.
            /// </summary>
            public Task<GetCnMapsToUserResponse> GetCnMapsToUserAsync(CancellationToken cancellationToken = default)
                => GetCnMapsToUserAsync(new GetCnMapsToUserRequest(), cancellationToken);

            /// <summary>
            /// The request's root element, AddCertPathValidationPolicyAssignment, matches the
            /// operation name passed here, and the response type has no fields, so the awaited
            /// result carries no data.
            /// </summary>
            public Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(AddCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<AddCertPathValidationPolicyAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/AddCertPathValidationPolicyAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AddCertPathValidationPolicyAssignment", request, () => new AddCertPathValidationPolicyAssignmentResponse(), cancellationToken);

            /// <summary>
            /// Uses the request's one-argument constructor to set CertPathValidationPolicyID before
            /// forwarding.
            /// </summary>
            public Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default)
                => AddCertPathValidationPolicyAssignmentAsync(new AddCertPathValidationPolicyAssignmentRequest(CertPathValidationPolicyID), cancellationToken);

            /// <summary>
            /// Removal counterpart of the add call, using the
            /// RemoveCertPathValidationPolicyAssignment action.
            /// </summary>
            public Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(RemoveCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<RemoveCertPathValidationPolicyAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveCertPathValidationPolicyAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "RemoveCertPathValidationPolicyAssignment", request, () => new RemoveCertPathValidationPolicyAssignmentResponse(), cancellationToken);

            /// <summary>
            /// The policy ID is wrapped in the request exactly as in the add overload.
            /// </summary>
            public Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default)
                => RemoveCertPathValidationPolicyAssignmentAsync(new RemoveCertPathValidationPolicyAssignmentRequest(CertPathValidationPolicyID), cancellationToken);

            /// <summary>
            /// Swaps one policy assignment for another in a single SOAP call.
            /// </summary>
            public Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(ReplaceCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<ReplaceCertPathValidationPolicyAssignmentResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceCertPathValidationPolicyAssignment", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "ReplaceCertPathValidationPolicyAssignment", request, () => new ReplaceCertPathValidationPolicyAssignmentResponse(), cancellationToken);

            /// <summary>
            /// Old policy ID first and new one second, the same order the request constructor takes
            /// them.
            /// </summary>
            public Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID, CancellationToken cancellationToken = default)
                => ReplaceCertPathValidationPolicyAssignmentAsync(new ReplaceCertPathValidationPolicyAssignmentRequest(OldCertPathValidationPolicyID, NewCertPathValidationPolicyID), cancellationToken);

            /// <summary>
            /// Returns the assigned validation policies, the list affected by the add, remove and
            /// replace calls.
            /// </summary>
            public Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync(GetAssignedCertPathValidationPoliciesRequest request, CancellationToken cancellationToken = default)
                => InvokeAsync<GetAssignedCertPathValidationPoliciesResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedCertPathValidationPolicies", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetAssignedCertPathValidationPolicies", request, () => new GetAssignedCertPathValidationPoliciesResponse(), cancellationToken);

            /// <summary>
            /// Sends a default-constructed request, so callers supply only a cancellation token.
            /// </summary>
            public Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync(CancellationToken cancellationToken = default)
                => GetAssignedCertPathValidationPoliciesAsync(new GetAssignedCertPathValidationPoliciesRequest(), cancellationToken);
    }
}
