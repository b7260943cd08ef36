/*
 * Exposes the access control service operations as asynchronous methods. Each one sends a request
 * object through the inherited InvokeAsync and returns a task for the typed response. Every
 * operation passes the same service namespace, a SOAP action made by appending "/" and the
 * operation name to that namespace, the operation name as a local name, and a factory that creates
 * an empty response for the reply to be read into. Each operation also has a shorter overload that
 * builds the request from loose arguments and calls the request-based overload, so each operation
 * has a single path to InvokeAsync. The constructors hand the endpoint and settings to the base
 * class; the credentials form builds OnvifClientSettings from the user name and password.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    /// <summary>
    /// Wraps requests and responses through the SoapClientBase XML infrastructure for the PACSPort operations.
    /// </summary>
    public class PACSPortClient : SoapClientBase, PACSPort
    {
        /// <summary>
        /// Initializes a new instance with default ONVIF client settings.
        /// </summary>
        /// <param name="endpointUri">The service endpoint URI.</param>
        public PACSPortClient(string endpointUri)
            : base(endpointUri, new OnvifClientSettings()) { }

        /// <summary>
        /// Initializes a new instance with the provided credentials.
        /// </summary>
        /// <param name="endpointUri">The service endpoint URI.</param>
        /// <param name="userName">The user name for WS-UsernameToken.</param>
        /// <param name="password">The password for WS-UsernameToken.</param>
        public PACSPortClient(string endpointUri, string userName, string password)
            : base(endpointUri, new OnvifClientSettings(userName, password)) { }

        /// <summary>
        /// Initializes a new instance with all transport and authentication settings.
        /// </summary>
        /// <param name="endpointUri">The service endpoint URI.</param>
        /// <param name="settings">The client settings that control credentials, TLS, timeouts, SOAP 1.1/1.2, WS-Addressing, MTOM, and protocol hardening.</param>
        public PACSPortClient(string endpointUri, IClientSettings settings)
            : base(endpointUri, settings) { }

        /// <summary>
        /// Resolves an inbound XML type.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            // Lookup is handed entirely to XmlTypeFactory, so this client can read whichever types
            // that factory creates for a given namespace and local name.
            return XmlTypeFactory.Create(ns, name);
        }

        /// <inheritdoc />
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            // The arguments are the SOAP action URI (the namespace plus
            // "/GetServiceCapabilities"), the service namespace, the operation local name, the
            // request, a factory that gives InvokeAsync an empty response object, and the
            // cancellation token.
            return InvokeAsync<GetServiceCapabilitiesResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetServiceCapabilities",
                request,
                () => new GetServiceCapabilitiesResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
        {
            // No arguments are needed, so this overload sends a newly constructed request with
            // default contents; because each call builds its own request, concurrent calls share
            // no request object.
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request, CancellationToken cancellationToken = default)
        {
            // The action suffix and the operation name are the only per-operation strings, and
            // every method here keeps the two identical; the response type and factory must name
            // the same operation.
            return InvokeAsync<GetAccessPointInfoResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAccessPointInfo",
                request,
                () => new GetAccessPointInfoResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(string[] Token, CancellationToken cancellationToken = default)
        {
            // The token array goes to the request constructor unchecked, so a null or empty array
            // is not caught by this method.
            return GetAccessPointInfoAsync(new GetAccessPointInfoRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request, CancellationToken cancellationToken = default)
        {
            // No await is added here: the caller receives InvokeAsync's task directly, with
            // nothing wrapped around it.
            return InvokeAsync<GetAccessPointInfoListResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAccessPointInfoList",
                request,
                () => new GetAccessPointInfoListResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
        {
            // Limit and StartReference go into the request unchanged with no range check, so a
            // zero or negative Limit or a null StartReference reaches the request as given.
            return GetAccessPointInfoListAsync(new GetAccessPointInfoListRequest(Limit, StartReference), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointsResponse> GetAccessPointsAsync(GetAccessPointsRequest request, CancellationToken cancellationToken = default)
        {
            // Pairs with GetAccessPointInfo: the request has the same token-array shape, but the
            // action, operation name and response type are separate.
            return InvokeAsync<GetAccessPointsResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPoints",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAccessPoints",
                request,
                () => new GetAccessPointsResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointsResponse> GetAccessPointsAsync(string[] Token, CancellationToken cancellationToken = default)
        {
            return GetAccessPointsAsync(new GetAccessPointsRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointListResponse> GetAccessPointListAsync(GetAccessPointListRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAccessPointListResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointList",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAccessPointList",
                request,
                () => new GetAccessPointListResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointListResponse> GetAccessPointListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
        {
            // Same paging arguments as GetAccessPointInfoList, but this is an independent call
            // with its own action, so the two lists are requested separately.
            return GetAccessPointListAsync(new GetAccessPointListRequest(Limit, StartReference), cancellationToken);
        }

        /// <inheritdoc />
        public Task<CreateAccessPointResponse> CreateAccessPointAsync(CreateAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<CreateAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/CreateAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "CreateAccessPoint",
                request,
                () => new CreateAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<CreateAccessPointResponse> CreateAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default)
        {
            // The AccessPoint object is placed into the request without any check here; its XML
            // comes from AccessPoint.WriteXmlContent, which emits the inherited info elements
            // before the authentication profile token and extension.
            return CreateAccessPointAsync(new CreateAccessPointRequest(AccessPoint), cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAccessPointResponse> SetAccessPointAsync(SetAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<SetAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "SetAccessPoint",
                request,
                () => new SetAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAccessPointResponse> SetAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default)
        {
            // Create, Set and Modify all send one AccessPoint under different action and operation
            // names; this client handles them identically, and only the device distinguishes them.
            return SetAccessPointAsync(new SetAccessPointRequest(AccessPoint), cancellationToken);
        }

        /// <inheritdoc />
        public Task<ModifyAccessPointResponse> ModifyAccessPointAsync(ModifyAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ModifyAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "ModifyAccessPoint",
                request,
                () => new ModifyAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<ModifyAccessPointResponse> ModifyAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default)
        {
            return ModifyAccessPointAsync(new ModifyAccessPointRequest(AccessPoint), cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAccessPointResponse> DeleteAccessPointAsync(DeleteAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DeleteAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "DeleteAccessPoint",
                request,
                () => new DeleteAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAccessPointResponse> DeleteAccessPointAsync(string Token, CancellationToken cancellationToken = default)
        {
            // Delete takes a single token string rather than an array, so removing several access
            // points takes one call per token.
            return DeleteAccessPointAsync(new DeleteAccessPointRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAccessPointAuthenticationProfileResponse> SetAccessPointAuthenticationProfileAsync(SetAccessPointAuthenticationProfileRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<SetAccessPointAuthenticationProfileResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPointAuthenticationProfile",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "SetAccessPointAuthenticationProfile",
                request,
                () => new SetAccessPointAuthenticationProfileResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAccessPointAuthenticationProfileResponse> SetAccessPointAuthenticationProfileAsync(string Token, string AuthenticationProfileToken, CancellationToken cancellationToken = default)
        {
            // Both tokens are passed positionally, Token first and then
            // AuthenticationProfileToken; because both are strings, swapping them still compiles
            // but sends the wrong values.
            return SetAccessPointAuthenticationProfileAsync(new SetAccessPointAuthenticationProfileRequest(Token, AuthenticationProfileToken), cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAccessPointAuthenticationProfileResponse> DeleteAccessPointAuthenticationProfileAsync(DeleteAccessPointAuthenticationProfileRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DeleteAccessPointAuthenticationProfileResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPointAuthenticationProfile",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "DeleteAccessPointAuthenticationProfile",
                request,
                () => new DeleteAccessPointAuthenticationProfileResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAccessPointAuthenticationProfileResponse> DeleteAccessPointAuthenticationProfileAsync(string Token, CancellationToken cancellationToken = default)
        {
            // Takes only the access point token, unlike the matching set call, which also carries
            // the profile token.
            return DeleteAccessPointAuthenticationProfileAsync(new DeleteAccessPointAuthenticationProfileRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request, CancellationToken cancellationToken = default)
        {
            // The area operations repeat the access point pattern one for one (info, info list,
            // full records, full list, create, set, modify and delete), each with its own action
            // string.
            return InvokeAsync<GetAreaInfoResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAreaInfo",
                request,
                () => new GetAreaInfoResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaInfoResponse> GetAreaInfoAsync(string[] Token, CancellationToken cancellationToken = default)
        {
            return GetAreaInfoAsync(new GetAreaInfoRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAreaInfoListResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAreaInfoList",
                request,
                () => new GetAreaInfoListResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaInfoListResponse> GetAreaInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
        {
            // As with the access point lists, Limit and StartReference pass through untouched, so
            // any paging rules are enforced by the device, not here.
            return GetAreaInfoListAsync(new GetAreaInfoListRequest(Limit, StartReference), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreasResponse> GetAreasAsync(GetAreasRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAreasResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreas",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAreas",
                request,
                () => new GetAreasResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreasResponse> GetAreasAsync(string[] Token, CancellationToken cancellationToken = default)
        {
            return GetAreasAsync(new GetAreasRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaListResponse> GetAreaListAsync(GetAreaListRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAreaListResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaList",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAreaList",
                request,
                () => new GetAreaListResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAreaListResponse> GetAreaListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
        {
            return GetAreaListAsync(new GetAreaListRequest(Limit, StartReference), cancellationToken);
        }

        /// <inheritdoc />
        public Task<CreateAreaResponse> CreateAreaAsync(CreateAreaRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<CreateAreaResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/CreateArea",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "CreateArea",
                request,
                () => new CreateAreaResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<CreateAreaResponse> CreateAreaAsync(Area Area, CancellationToken cancellationToken = default)
        {
            // The Area object is wrapped as given; no validation happens on this side before it is
            // sent.
            return CreateAreaAsync(new CreateAreaRequest(Area), cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAreaResponse> SetAreaAsync(SetAreaRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<SetAreaResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/SetArea",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "SetArea",
                request,
                () => new SetAreaResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<SetAreaResponse> SetAreaAsync(Area Area, CancellationToken cancellationToken = default)
        {
            return SetAreaAsync(new SetAreaRequest(Area), cancellationToken);
        }

        /// <inheritdoc />
        public Task<ModifyAreaResponse> ModifyAreaAsync(ModifyAreaRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ModifyAreaResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyArea",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "ModifyArea",
                request,
                () => new ModifyAreaResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<ModifyAreaResponse> ModifyAreaAsync(Area Area, CancellationToken cancellationToken = default)
        {
            return ModifyAreaAsync(new ModifyAreaRequest(Area), cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAreaResponse> DeleteAreaAsync(DeleteAreaRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DeleteAreaResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteArea",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "DeleteArea",
                request,
                () => new DeleteAreaResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<DeleteAreaResponse> DeleteAreaAsync(string Token, CancellationToken cancellationToken = default)
        {
            // A single token per call, as with access point deletion.
            return DeleteAreaAsync(new DeleteAreaRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointStateResponse> GetAccessPointStateAsync(GetAccessPointStateRequest request, CancellationToken cancellationToken = default)
        {
            // This class stores no state of its own, so each state query builds a new request and
            // gets a newly created GetAccessPointStateResponse filled from the reply.
            return InvokeAsync<GetAccessPointStateResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "GetAccessPointState",
                request,
                () => new GetAccessPointStateResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<GetAccessPointStateResponse> GetAccessPointStateAsync(string Token, CancellationToken cancellationToken = default)
        {
            return GetAccessPointStateAsync(new GetAccessPointStateRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<EnableAccessPointResponse> EnableAccessPointAsync(EnableAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<EnableAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "EnableAccessPoint",
                request,
                () => new EnableAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<EnableAccessPointResponse> EnableAccessPointAsync(string Token, CancellationToken cancellationToken = default)
        {
            // Enable and Disable are separate operations with separate actions rather than one
            // call with a flag, so each has its own request and response types.
            return EnableAccessPointAsync(new EnableAccessPointRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<DisableAccessPointResponse> DisableAccessPointAsync(DisableAccessPointRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DisableAccessPointResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "DisableAccessPoint",
                request,
                () => new DisableAccessPointResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<DisableAccessPointResponse> DisableAccessPointAsync(string Token, CancellationToken cancellationToken = default)
        {
            return DisableAccessPointAsync(new DisableAccessPointRequest(Token), cancellationToken);
        }

        /// <inheritdoc />
        public Task<ExternalAuthorizationResponse> ExternalAuthorizationAsync(ExternalAuthorizationRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ExternalAuthorizationResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "ExternalAuthorization",
                request,
                () => new ExternalAuthorizationResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<ExternalAuthorizationResponse> ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision, CancellationToken cancellationToken = default)
        {
            // The four values are forwarded in the order AccessPointToken, CredentialToken,
            // Reason, Decision; the three strings can be swapped without a compile error, so the
            // argument order matters.
            return ExternalAuthorizationAsync(new ExternalAuthorizationRequest(AccessPointToken, CredentialToken, Reason, Decision), cancellationToken);
        }

        /// <inheritdoc />
        public Task<FeedbackResponse> FeedbackAsync(FeedbackRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<FeedbackResponse>(
                "http://www.onvif.org/ver10/accesscontrol/wsdl/Feedback",
                "http://www.onvif.org/ver10/accesscontrol/wsdl",
                "Feedback",
                request,
                () => new FeedbackResponse(),
                cancellationToken);
        }

        /// <inheritdoc />
        public Task<FeedbackResponse> FeedbackAsync(string AccessPointToken, string FeedbackType, string[] RecognitionType, string TextMessage, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            // RecognitionType and the Any array of raw XML elements are forwarded unchecked
            // alongside the typed fields, so null arrays reach the request as null.
            return FeedbackAsync(new FeedbackRequest(AccessPointToken, FeedbackType, RecognitionType, TextMessage, Any), cancellationToken);
        }

    }
}
