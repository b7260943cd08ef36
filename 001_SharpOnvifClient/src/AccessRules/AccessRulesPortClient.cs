/*
 * Client for the ONVIF access rules service that turns each operation into one call to
 * SoapClientBase.InvokeAsync. Every operation has two overloads. One takes a ready request object;
 * the other builds the request from plain arguments and forwards it to the first, so only the
 * request overloads call InvokeAsync. Each call passes the SOAP action, the accessrules namespace,
 * the operation name, the request and a factory that creates an empty response object of the
 * expected type. ResolveXmlType maps a namespace and type name to a new contract object through
 * XmlTypeFactory.
 */
namespace SharpOnvifClient.AccessRules
{
    public class AccessRulesPortClient : SharpOnvifCommon.Soap.SoapClientBase, AccessRulesPort
    {
        /// <summary>
        /// Without credentials, default OnvifClientSettings are used.
        /// </summary>
        public AccessRulesPortClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings())
        {
        }

        /// <summary>
        /// The user name and password are given to OnvifClientSettings rather than stored by this
        /// class.
        /// </summary>
        public AccessRulesPortClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Lets the caller supply any IClientSettings implementation in place of the ONVIF
        /// defaults.
        /// </summary>
        public AccessRulesPortClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Delegates entirely to XmlTypeFactory.Create, so supporting another type name means
        /// changing that factory rather than this client.
        /// </summary>
        protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }

        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The SOAP action is the namespace plus "/" plus the operation name; the lambda hands
            // InvokeAsync a fresh response object of the expected type.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/accessrules/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/accessrules/wsdl", "GetServiceCapabilities", request,
                () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// Convenience overload that sends a request built with no arguments.
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(GetAccessProfileInfoRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAccessProfileInfoResponse>("http://www.onvif.org/ver10/accessrules/wsdl/GetAccessProfileInfo", "http://www.onvif.org/ver10/accessrules/wsdl", "GetAccessProfileInfo", request,
                () => new GetAccessProfileInfoResponse(), cancellationToken);
        }

        /// <summary>
        /// The token array goes into a new GetAccessProfileInfoRequest unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(string[] Token, System.Threading.CancellationToken cancellationToken = default)
        {
            return GetAccessProfileInfoAsync(new GetAccessProfileInfoRequest(Token), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(GetAccessProfileInfoListRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAccessProfileInfoListResponse>("http://www.onvif.org/ver10/accessrules/wsdl/GetAccessProfileInfoList", "http://www.onvif.org/ver10/accessrules/wsdl", "GetAccessProfileInfoList", request,
                () => new GetAccessProfileInfoListResponse(), cancellationToken);
        }

        /// <summary>
        /// The two-argument request constructor marks Limit as specified, so Limit is written even
        /// when it is 0.
        /// </summary>
        public System.Threading.Tasks.Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(int Limit, string? StartReference, System.Threading.CancellationToken cancellationToken = default)
        {
            return GetAccessProfileInfoListAsync(new GetAccessProfileInfoListRequest(Limit, StartReference), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetAccessProfilesResponse> GetAccessProfilesAsync(GetAccessProfilesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAccessProfilesResponse>("http://www.onvif.org/ver10/accessrules/wsdl/GetAccessProfiles", "http://www.onvif.org/ver10/accessrules/wsdl", "GetAccessProfiles", request,
                () => new GetAccessProfilesResponse(), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetAccessProfilesResponse> GetAccessProfilesAsync(string[] Token, System.Threading.CancellationToken cancellationToken = default)
        {
            return GetAccessProfilesAsync(new GetAccessProfilesRequest(Token), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetAccessProfileListResponse> GetAccessProfileListAsync(GetAccessProfileListRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAccessProfileListResponse>("http://www.onvif.org/ver10/accessrules/wsdl/GetAccessProfileList", "http://www.onvif.org/ver10/accessrules/wsdl", "GetAccessProfileList", request,
                () => new GetAccessProfileListResponse(), cancellationToken);
        }

        /// <summary>
        /// Limit and StartReference are wrapped in a new GetAccessProfileListRequest before the
        /// call.
        /// </summary>
        public System.Threading.Tasks.Task<GetAccessProfileListResponse> GetAccessProfileListAsync(int Limit, string? StartReference, System.Threading.CancellationToken cancellationToken = default)
        {
            return GetAccessProfileListAsync(new GetAccessProfileListRequest(Limit, StartReference), cancellationToken);
        }

        /// <summary>
        /// The reply's Token element is read into CreateAccessProfileResponse.Token.
        /// </summary>
        public System.Threading.Tasks.Task<CreateAccessProfileResponse> CreateAccessProfileAsync(CreateAccessProfileRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<CreateAccessProfileResponse>("http://www.onvif.org/ver10/accessrules/wsdl/CreateAccessProfile", "http://www.onvif.org/ver10/accessrules/wsdl", "CreateAccessProfile", request,
                () => new CreateAccessProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// The profile object goes into the request as is, and the request writes it as one
        /// AccessProfile element.
        /// </summary>
        public System.Threading.Tasks.Task<CreateAccessProfileResponse> CreateAccessProfileAsync(AccessProfile AccessProfile, System.Threading.CancellationToken cancellationToken = default)
        {
            return CreateAccessProfileAsync(new CreateAccessProfileRequest(AccessProfile), cancellationToken);
        }

        public System.Threading.Tasks.Task<ModifyAccessProfileResponse> ModifyAccessProfileAsync(ModifyAccessProfileRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ModifyAccessProfileResponse>("http://www.onvif.org/ver10/accessrules/wsdl/ModifyAccessProfile", "http://www.onvif.org/ver10/accessrules/wsdl", "ModifyAccessProfile", request,
                () => new ModifyAccessProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// Like Create, Modify and Set take a whole AccessProfile; the three calls differ in
        /// action, operation name and request and response types.
        /// </summary>
        public System.Threading.Tasks.Task<ModifyAccessProfileResponse> ModifyAccessProfileAsync(AccessProfile AccessProfile, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModifyAccessProfileAsync(new ModifyAccessProfileRequest(AccessProfile), cancellationToken);
        }

        public System.Threading.Tasks.Task<SetAccessProfileResponse> SetAccessProfileAsync(SetAccessProfileRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return InvokeAsync<SetAccessProfileResponse>("http://www.onvif.org/ver10/accessrules/wsdl/SetAccessProfile", "http://www.onvif.org/ver10/accessrules/wsdl", "SetAccessProfile", request,
                () => new SetAccessProfileResponse(), cancellationToken);
        }

        public System.Threading.Tasks.Task<SetAccessProfileResponse> SetAccessProfileAsync(AccessProfile AccessProfile, System.Threading.CancellationToken cancellationToken = default)
        {
            return SetAccessProfileAsync(new SetAccessProfileRequest(AccessProfile), cancellationToken);
        }

        public System.Threading.Tasks.Task<DeleteAccessProfileResponse> DeleteAccessProfileAsync(DeleteAccessProfileRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // DeleteAccessProfileResponse declares no members of its own, so the result holds no
            // fields read from the reply.
            return InvokeAsync<DeleteAccessProfileResponse>("http://www.onvif.org/ver10/accessrules/wsdl/DeleteAccessProfile", "http://www.onvif.org/ver10/accessrules/wsdl", "DeleteAccessProfile", request,
                () => new DeleteAccessProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// Deletion takes a single token rather than an array; the request writes it as one Token
        /// element.
        /// </summary>
        public System.Threading.Tasks.Task<DeleteAccessProfileResponse> DeleteAccessProfileAsync(string Token, System.Threading.CancellationToken cancellationToken = default)
        {
            return DeleteAccessProfileAsync(new DeleteAccessProfileRequest(Token), cancellationToken);
        }
    }
}
