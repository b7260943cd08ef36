/*
 * Calls the authentication behavior service of a device over SOAP, with one asynchronous method
 * per operation for reading, listing, creating, setting, modifying and deleting authentication
 * profiles and security levels. Every call funnels into the base class's InvokeAsync with a fixed
 * action URI, the service namespace, the operation name, the request object and a factory for the
 * response object, so transport, credentials and XML handling sit in SoapClientBase. Each
 * operation has a pair of overloads: one takes a ready request, the other builds that request from
 * plain arguments and delegates to the first. The constructors only choose the settings handed to
 * the base, and the class keeps no fields of its own.
 */
#pragma warning disable 1591

namespace SharpOnvifClient.AuthenticationBehavior {
    using SharpOnvifCommon.Soap;
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    public class AuthenticationBehaviorPortClient : SoapClientBase, AuthenticationBehaviorPort {
        
        /// <summary>
        /// Builds a default OnvifClientSettings with no arguments, so this overload supplies no
        /// user name or password; endpointUri goes to the base unchecked.
        /// </summary>
        public AuthenticationBehaviorPortClient(String endpointUri) : 
                base(endpointUri, new OnvifClientSettings()) {
        }
        
        /// <summary>
        /// Wraps the user name and password in a new OnvifClientSettings; neither string is checked
        /// for null or empty here.
        /// </summary>
        public AuthenticationBehaviorPortClient(String endpointUri, string userName, string password) : 
                base(endpointUri, new OnvifClientSettings(userName, password)) {
        }
        
        /// <summary>
        /// Lets the caller hand in any IClientSettings implementation, which the base receives as
        /// is; use it when the settings must carry more than two credential strings.
        /// </summary>
        public AuthenticationBehaviorPortClient(String endpointUri, IClientSettings settings) : 
                base(endpointUri, settings) {
        }

        /// <summary>
        /// Hook the base class can call to turn an XML namespace and type name into a contract
        /// object; the lookup is delegated wholly to XmlTypeFactory.Create, so which names resolve,
        /// and to what, is decided by that factory alone.
        /// </summary>
        protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default) {
            // Sends the request under an action URI made of the service namespace plus
            // "/GetServiceCapabilities", and the lambda gives InvokeAsync a fresh instance of the
            // same type named in the generic argument. Every operation below follows this shape,
            // so a new one needs its action URI, namespace, operation name, generic type and
            // factory kept consistent with each other.
            return base.InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default) {
            // Needs no arguments because the request is built with its parameterless constructor;
            // the cancellation token is passed through, and its default value is
            // CancellationToken.None, which never cancels.
            return this.GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request, CancellationToken cancellationToken = default) {
            // Sends a request the caller has already built, including whichever tokens it carries.
            return base.InvokeAsync<GetAuthenticationProfileInfoResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetAuthenticationProfileInfo", request, () => new GetAuthenticationProfileInfoResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(string[] Token, CancellationToken cancellationToken = default) {
            // Passes the token array reference straight to the request constructor; this method
            // makes no null or empty check.
            return this.GetAuthenticationProfileInfoAsync(new GetAuthenticationProfileInfoRequest(Token), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request, CancellationToken cancellationToken = default) {
            // Same call shape as the single-item reads, but with the
            // GetAuthenticationProfileInfoList operation name in both the action URI and the
            // operation argument.
            return base.InvokeAsync<GetAuthenticationProfileInfoListResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetAuthenticationProfileInfoList", request, () => new GetAuthenticationProfileInfoListResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default) {
            // Limit and StartReference go into the request unchanged, so zero, negative or null
            // values are not filtered by this method.
            return this.GetAuthenticationProfileInfoListAsync(new GetAuthenticationProfileInfoListRequest(Limit, StartReference), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(GetAuthenticationProfilesRequest request, CancellationToken cancellationToken = default) {
            // Fetches full profiles rather than the info records above; only the operation name
            // and the request and response types differ.
            return base.InvokeAsync<GetAuthenticationProfilesResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetAuthenticationProfiles", request, () => new GetAuthenticationProfilesResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(string[] Token, CancellationToken cancellationToken = default) {
            // Forwards the token array as given, with no null or empty check, exactly like the
            // info overload.
            return this.GetAuthenticationProfilesAsync(new GetAuthenticationProfilesRequest(Token), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request, CancellationToken cancellationToken = default) {
            // Listing counterpart of GetAuthenticationProfilesAsync, using its own request and
            // response types.
            return base.InvokeAsync<GetAuthenticationProfileListResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetAuthenticationProfileList", request, () => new GetAuthenticationProfileListResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default) {
            // Same pass-through of Limit and StartReference as the info list overload, with no
            // range check.
            return this.GetAuthenticationProfileListAsync(new GetAuthenticationProfileListRequest(Limit, StartReference), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CreateAuthenticationProfileResponse> CreateAuthenticationProfileAsync(CreateAuthenticationProfileRequest request, CancellationToken cancellationToken = default) {
            // Sends a creation request; the response type is fixed by the generic argument and the
            // factory, which must name the same class.
            return base.InvokeAsync<CreateAuthenticationProfileResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "CreateAuthenticationProfile", request, () => new CreateAuthenticationProfileResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CreateAuthenticationProfileResponse> CreateAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default) {
            // Wraps one AuthenticationProfile in the request; the object reference goes in as
            // given, with no null check here.
            return this.CreateAuthenticationProfileAsync(new CreateAuthenticationProfileRequest(AuthenticationProfile), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(SetAuthenticationProfileRequest request, CancellationToken cancellationToken = default) {
            // Set, Modify and Create share one calling pattern and differ only in operation name,
            // request and response types.
            return base.InvokeAsync<SetAuthenticationProfileResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SetAuthenticationProfile", request, () => new SetAuthenticationProfileResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default) {
            // Same single-object wrapping as the create overload.
            return this.SetAuthenticationProfileAsync(new SetAuthenticationProfileRequest(AuthenticationProfile), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ModifyAuthenticationProfileResponse> ModifyAuthenticationProfileAsync(ModifyAuthenticationProfileRequest request, CancellationToken cancellationToken = default) {
            // Uses the ModifyAuthenticationProfile action and operation name; the request carries
            // a whole AuthenticationProfile, as the create and set requests do.
            return base.InvokeAsync<ModifyAuthenticationProfileResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ModifyAuthenticationProfile", request, () => new ModifyAuthenticationProfileResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ModifyAuthenticationProfileResponse> ModifyAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default) {
            // Wraps the profile object unchanged in a ModifyAuthenticationProfileRequest.
            return this.ModifyAuthenticationProfileAsync(new ModifyAuthenticationProfileRequest(AuthenticationProfile), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeleteAuthenticationProfileResponse> DeleteAuthenticationProfileAsync(DeleteAuthenticationProfileRequest request, CancellationToken cancellationToken = default) {
            // Sends a delete request the caller has built.
            return base.InvokeAsync<DeleteAuthenticationProfileResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "DeleteAuthenticationProfile", request, () => new DeleteAuthenticationProfileResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeleteAuthenticationProfileResponse> DeleteAuthenticationProfileAsync(string Token, CancellationToken cancellationToken = default) {
            // Takes one token string, unlike the Get overloads that take an array, so deleting
            // several profiles needs one call per token.
            return this.DeleteAuthenticationProfileAsync(new DeleteAuthenticationProfileRequest(Token), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(GetSecurityLevelInfoRequest request, CancellationToken cancellationToken = default) {
            // Begins the security level operations, which mirror the authentication profile ones
            // one for one with security level types and operation names.
            return base.InvokeAsync<GetSecurityLevelInfoResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetSecurityLevelInfo", request, () => new GetSecurityLevelInfoResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(string[] Token, CancellationToken cancellationToken = default) {
            // Token array goes to the request constructor unchecked.
            return this.GetSecurityLevelInfoAsync(new GetSecurityLevelInfoRequest(Token), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(GetSecurityLevelInfoListRequest request, CancellationToken cancellationToken = default) {
            // Listing form of the security level info read.
            return base.InvokeAsync<GetSecurityLevelInfoListResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetSecurityLevelInfoList", request, () => new GetSecurityLevelInfoListResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default) {
            // Limit and StartReference reach the request exactly as passed.
            return this.GetSecurityLevelInfoListAsync(new GetSecurityLevelInfoListRequest(Limit, StartReference), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(GetSecurityLevelsRequest request, CancellationToken cancellationToken = default) {
            // Reads full security levels for the given request.
            return base.InvokeAsync<GetSecurityLevelsResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetSecurityLevels", request, () => new GetSecurityLevelsResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(string[] Token, CancellationToken cancellationToken = default) {
            // Same unchecked array pass-through as the other token-array overloads.
            return this.GetSecurityLevelsAsync(new GetSecurityLevelsRequest(Token), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(GetSecurityLevelListRequest request, CancellationToken cancellationToken = default) {
            // Listing form of GetSecurityLevelsAsync.
            return base.InvokeAsync<GetSecurityLevelListResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "GetSecurityLevelList", request, () => new GetSecurityLevelListResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default) {
            // No range or null check on Limit or StartReference here.
            return this.GetSecurityLevelListAsync(new GetSecurityLevelListRequest(Limit, StartReference), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CreateSecurityLevelResponse> CreateSecurityLevelAsync(CreateSecurityLevelRequest request, CancellationToken cancellationToken = default) {
            // Creation call for a security level, following the profile create pattern.
            return base.InvokeAsync<CreateSecurityLevelResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "CreateSecurityLevel", request, () => new CreateSecurityLevelResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CreateSecurityLevelResponse> CreateSecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default) {
            // Wraps one SecurityLevel object in the request as given.
            return this.CreateSecurityLevelAsync(new CreateSecurityLevelRequest(SecurityLevel), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetSecurityLevelResponse> SetSecurityLevelAsync(SetSecurityLevelRequest request, CancellationToken cancellationToken = default) {
            // Set call for a security level; only the names and types differ from the create call.
            return base.InvokeAsync<SetSecurityLevelResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SetSecurityLevel", request, () => new SetSecurityLevelResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetSecurityLevelResponse> SetSecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default) {
            // Same single-object wrapping, with no null check.
            return this.SetSecurityLevelAsync(new SetSecurityLevelRequest(SecurityLevel), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ModifySecurityLevelResponse> ModifySecurityLevelAsync(ModifySecurityLevelRequest request, CancellationToken cancellationToken = default) {
            // Modify call for a security level.
            return base.InvokeAsync<ModifySecurityLevelResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "ModifySecurityLevel", request, () => new ModifySecurityLevelResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ModifySecurityLevelResponse> ModifySecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default) {
            // Wraps the SecurityLevel unchanged in a ModifySecurityLevelRequest.
            return this.ModifySecurityLevelAsync(new ModifySecurityLevelRequest(SecurityLevel), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeleteSecurityLevelResponse> DeleteSecurityLevelAsync(DeleteSecurityLevelRequest request, CancellationToken cancellationToken = default) {
            // Delete call for a security level, sent under the DeleteSecurityLevel action.
            return base.InvokeAsync<DeleteSecurityLevelResponse>("http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel", "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "DeleteSecurityLevel", request, () => new DeleteSecurityLevelResponse(), cancellationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeleteSecurityLevelResponse> DeleteSecurityLevelAsync(string Token, CancellationToken cancellationToken = default) {
            // Takes a single token string, so several levels need several calls.
            return this.DeleteSecurityLevelAsync(new DeleteSecurityLevelRequest(Token), cancellationToken);
        }
    }
}

#pragma warning restore 1591
