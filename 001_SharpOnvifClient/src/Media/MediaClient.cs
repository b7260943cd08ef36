/*
 * Exposes media operations as asynchronous SOAP calls built on SoapClientBase, with one pair of
 * public methods per operation. In each pair, the method that takes a full request object calls
 * the inherited InvokeAsync with an action string, a namespace, an operation name, the request, a
 * lambda that creates a response, and the cancellation token. The other method builds the request
 * from loose arguments and delegates to the first, so every call runs through the full-request
 * form. The constructors only decide which settings object the base receives with the endpoint.
 * ResolveXmlType hands namespace-and-name lookups to XmlTypeFactory.
 */
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Declares no fields of its own, so the endpoint and settings live in the base class and each
    /// method here works only from its arguments. Every operation method returns the Task from
    /// InvokeAsync directly, without async or await. As a result, an exception thrown synchronously
    /// inside InvokeAsync reaches the caller at the call itself rather than through the returned
    /// Task.
    /// </summary>
    public class MediaClient : SharpOnvifCommon.Soap.SoapClientBase, Media
    {
        /// <summary>
        /// Builds the settings with the parameterless OnvifClientSettings constructor and supplies
        /// no user name or password. Whatever that default object holds is what the base uses for
        /// every call this instance makes.
        /// </summary>
        public MediaClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings())
        {
        }

        /// <summary>
        /// Wraps the user name and password in a new OnvifClientSettings before the base
        /// constructor runs. Neither string is checked for null or empty in this class; both are
        /// handed over exactly as given.
        /// </summary>
        public MediaClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Accepts any IClientSettings implementation and passes the reference to the base
        /// constructor unchanged. Later changes the caller makes through that same reference are
        /// therefore not isolated from this client by anything in this class.
        /// </summary>
        public MediaClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Overrides the base hook that maps an XML namespace and element name to an XmlContract.
        /// This class adds no lookup table or fallback of its own.
        /// </summary>
        protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name)
        {
            // Delegates with the arguments in the same order, namespace then name. Whatever
            // XmlTypeFactory.Create returns for an unknown pair, or throws, passes back through
            // unchanged.
            return XmlTypeFactory.Create(ns, name);
        }

        /// <summary>
        /// This is the full-request form: the caller builds and owns the request object, and this
        /// method forwards it as is, with no copy and no validation.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            // The six arguments follow one fixed shape used by every operation below: action,
            // namespace, operation name, request, response factory, token. The action is the
            // namespace string with a slash and the operation name appended, so here it ends in
            // '/GetServiceCapabilities'. Each method spells all three strings out separately, so a
            // renamed operation must be changed in both places. The lambda creates a new response
            // each time it runs, so responses are never shared between calls.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/media/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/media/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// A call with only a token, or no arguments at all, binds to this overload, because the
        /// other one requires a request.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
        {
            // Creates a request with its parameterless constructor, so every field keeps its
            // default value, then delegates. Because a new request is built on each call, no
            // request object is reused.
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        public Task<GetVideoSourcesResponse> GetVideoSourcesAsync(GetVideoSourcesRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the capabilities call, with GetVideoSources as both the action suffix
            // and the operation name. The generic argument and the lambda both name
            // GetVideoSourcesResponse; a copied method must update both of them along with the two
            // strings.
            return InvokeAsync<GetVideoSourcesResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoSources", "http://www.onvif.org/ver10/media/wsdl", "GetVideoSources", request, () => new GetVideoSourcesResponse(), cancellationToken);
        }

        /// <summary>
        /// This token-only form can only send a default request. To set any request field, callers
        /// must build a GetVideoSourcesRequest themselves and use the other overload.
        /// </summary>
        public Task<GetVideoSourcesResponse> GetVideoSourcesAsync(CancellationToken cancellationToken = default)
        {
            return GetVideoSourcesAsync(new GetVideoSourcesRequest(), cancellationToken);
        }

        public Task<GetAudioSourcesResponse> GetAudioSourcesAsync(GetAudioSourcesRequest request, CancellationToken cancellationToken = default)
        {
            // For this call the action is the namespace followed by '/GetAudioSources'. The token
            // is forwarded untouched, and a default token is CancellationToken.None, so the call
            // then cannot be cancelled through it.
            return InvokeAsync<GetAudioSourcesResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioSources", "http://www.onvif.org/ver10/media/wsdl", "GetAudioSources", request, () => new GetAudioSourcesResponse(), cancellationToken);
        }

        public Task<GetAudioSourcesResponse> GetAudioSourcesAsync(CancellationToken cancellationToken = default)
        {
            // Delegates rather than calling InvokeAsync itself, which keeps the action and
            // operation strings in only one method per operation.
            return GetAudioSourcesAsync(new GetAudioSourcesRequest(), cancellationToken);
        }

        public Task<GetAudioOutputsResponse> GetAudioOutputsAsync(GetAudioOutputsRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name GetAudioOutputs is both the action suffix and the third argument,
            // and the request object is passed on unchanged.
            return InvokeAsync<GetAudioOutputsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioOutputs", "http://www.onvif.org/ver10/media/wsdl", "GetAudioOutputs", request, () => new GetAudioOutputsResponse(), cancellationToken);
        }

        /// <summary>
        /// Like the other list queries, this fills nothing in the request beyond what its
        /// parameterless constructor sets.
        /// </summary>
        public Task<GetAudioOutputsResponse> GetAudioOutputsAsync(CancellationToken cancellationToken = default)
        {
            return GetAudioOutputsAsync(new GetAudioOutputsRequest(), cancellationToken);
        }

        public Task<CreateProfileResponse> CreateProfileAsync(CreateProfileRequest request, CancellationToken cancellationToken = default)
        {
            // Passes the caller's CreateProfileRequest through without reading it; this class does
            // not check that a name or token is present.
            return InvokeAsync<CreateProfileResponse>("http://www.onvif.org/ver10/media/wsdl/CreateProfile", "http://www.onvif.org/ver10/media/wsdl", "CreateProfile", request, () => new CreateProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// Name comes first and Token second, and both are strings, so a swapped pair still
        /// compiles. They reach the CreateProfileRequest constructor in that same order, and a null
        /// Token is passed along as is.
        /// </summary>
        public Task<CreateProfileResponse> CreateProfileAsync(string Name, string Token, CancellationToken cancellationToken = default)
        {
            return CreateProfileAsync(new CreateProfileRequest(Name, Token), cancellationToken);
        }

        public Task<GetProfileResponse> GetProfileAsync(GetProfileRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetProfile' and the operation name is 'GetProfile', singular.
            // It differs from the plural GetProfiles call below by one letter in both strings, so
            // the two are easy to cross when editing.
            return InvokeAsync<GetProfileResponse>("http://www.onvif.org/ver10/media/wsdl/GetProfile", "http://www.onvif.org/ver10/media/wsdl", "GetProfile", request, () => new GetProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps the single ProfileToken in a GetProfileRequest and returns the inner Task. The
        /// response gets no post-processing in this class.
        /// </summary>
        public Task<GetProfileResponse> GetProfileAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetProfileAsync(new GetProfileRequest(ProfileToken), cancellationToken);
        }

        public Task<GetProfilesResponse> GetProfilesAsync(GetProfilesRequest request, CancellationToken cancellationToken = default)
        {
            // Worked example of the action rule: the namespace string plus '/GetProfiles' gives
            // the action, and 'GetProfiles' alone is the operation name. No GetProfilesResponse
            // exists until the lambda is invoked.
            return InvokeAsync<GetProfilesResponse>("http://www.onvif.org/ver10/media/wsdl/GetProfiles", "http://www.onvif.org/ver10/media/wsdl", "GetProfiles", request, () => new GetProfilesResponse(), cancellationToken);
        }

        public Task<GetProfilesResponse> GetProfilesAsync(CancellationToken cancellationToken = default)
        {
            // Sends a default GetProfilesRequest, so a no-argument call asks for the list with
            // nothing filled in.
            return GetProfilesAsync(new GetProfilesRequest(), cancellationToken);
        }

        public Task<AddVideoEncoderConfigurationResponse> AddVideoEncoderConfigurationAsync(AddVideoEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The request is forwarded as given. The action string, operation name and response
            // type all carry the full AddVideoEncoderConfiguration name.
            return InvokeAsync<AddVideoEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddVideoEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddVideoEncoderConfiguration", request, () => new AddVideoEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Add operations take ProfileToken first and ConfigurationToken second, the reverse of the
        /// Options queries further down. Both are strings, so the compiler will not catch a swapped
        /// pair.
        /// </summary>
        public Task<AddVideoEncoderConfigurationResponse> AddVideoEncoderConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddVideoEncoderConfigurationAsync(new AddVideoEncoderConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveVideoEncoderConfigurationResponse> RemoveVideoEncoderConfigurationAsync(RemoveVideoEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The Remove calls share the namespace with all other calls; only the suffix and
            // operation name change to RemoveVideoEncoderConfiguration.
            return InvokeAsync<RemoveVideoEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveVideoEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveVideoEncoderConfiguration", request, () => new RemoveVideoEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Remove operations take only ProfileToken. Every other field of the request keeps
        /// whatever the one-argument constructor gives it.
        /// </summary>
        public Task<RemoveVideoEncoderConfigurationResponse> RemoveVideoEncoderConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveVideoEncoderConfigurationAsync(new RemoveVideoEncoderConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddVideoSourceConfigurationResponse> AddVideoSourceConfigurationAsync(AddVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name appears twice, inside the action and as the third argument, and
            // both must stay AddVideoSourceConfiguration for the two values to agree.
            return InvokeAsync<AddVideoSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddVideoSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddVideoSourceConfiguration", request, () => new AddVideoSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Uses the same two-token order as the other Add calls, ProfileToken then
        /// ConfigurationToken, copied positionally into AddVideoSourceConfigurationRequest.
        /// </summary>
        public Task<AddVideoSourceConfigurationResponse> AddVideoSourceConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddVideoSourceConfigurationAsync(new AddVideoSourceConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveVideoSourceConfigurationResponse> RemoveVideoSourceConfigurationAsync(RemoveVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Returns the InvokeAsync Task directly. Nothing is awaited here, so this method adds
            // no state machine and no context capture of its own.
            return InvokeAsync<RemoveVideoSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveVideoSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveVideoSourceConfiguration", request, () => new RemoveVideoSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs ProfileToken into RemoveVideoSourceConfigurationRequest and delegates; no
        /// configuration token is needed.
        /// </summary>
        public Task<RemoveVideoSourceConfigurationResponse> RemoveVideoSourceConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveVideoSourceConfigurationAsync(new RemoveVideoSourceConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddAudioEncoderConfigurationResponse> AddAudioEncoderConfigurationAsync(AddAudioEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the request and token in the fixed order. The lambda creates a new
            // AddAudioEncoderConfigurationResponse each time it is invoked.
            return InvokeAsync<AddAudioEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddAudioEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddAudioEncoderConfiguration", request, () => new AddAudioEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes ProfileToken then ConfigurationToken, matching the request constructor's order, so
        /// arguments pass through without reordering.
        /// </summary>
        public Task<AddAudioEncoderConfigurationResponse> AddAudioEncoderConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddAudioEncoderConfigurationAsync(new AddAudioEncoderConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveAudioEncoderConfigurationResponse> RemoveAudioEncoderConfigurationAsync(RemoveAudioEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action suffix and operation name are both RemoveAudioEncoderConfiguration. The
            // request reaches InvokeAsync exactly as the caller built it.
            return InvokeAsync<RemoveAudioEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveAudioEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveAudioEncoderConfiguration", request, () => new RemoveAudioEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Forwards ProfileToken alone; as with the other Remove calls, no configuration token
        /// appears in this overload.
        /// </summary>
        public Task<RemoveAudioEncoderConfigurationResponse> RemoveAudioEncoderConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveAudioEncoderConfigurationAsync(new RemoveAudioEncoderConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddAudioSourceConfigurationResponse> AddAudioSourceConfigurationAsync(AddAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // This class never inspects or validates request contents, so a request with missing
            // tokens is handed on just as it was built.
            return InvokeAsync<AddAudioSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddAudioSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddAudioSourceConfiguration", request, () => new AddAudioSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Keeps the Add argument order, ProfileToken first, so it matches the other Add overloads
        /// in this class.
        /// </summary>
        public Task<AddAudioSourceConfigurationResponse> AddAudioSourceConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddAudioSourceConfigurationAsync(new AddAudioSourceConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveAudioSourceConfigurationResponse> RemoveAudioSourceConfigurationAsync(RemoveAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the other Remove calls; only the operation name
            // RemoveAudioSourceConfiguration and the request and response types change.
            return InvokeAsync<RemoveAudioSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveAudioSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveAudioSourceConfiguration", request, () => new RemoveAudioSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// The one-string overload means a null ProfileToken still compiles and is placed in the
        /// request unchanged.
        /// </summary>
        public Task<RemoveAudioSourceConfigurationResponse> RemoveAudioSourceConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveAudioSourceConfigurationAsync(new RemoveAudioSourceConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddPTZConfigurationResponse> AddPTZConfigurationAsync(AddPTZConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/AddPTZConfiguration', the operation name is
            // 'AddPTZConfiguration', and the response type keeps the same spelling.
            return InvokeAsync<AddPTZConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddPTZConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddPTZConfiguration", request, () => new AddPTZConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs ProfileToken and ConfigurationToken into AddPTZConfigurationRequest in the same
        /// order as its own parameters.
        /// </summary>
        public Task<AddPTZConfigurationResponse> AddPTZConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddPTZConfigurationAsync(new AddPTZConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemovePTZConfigurationResponse> RemovePTZConfigurationAsync(RemovePTZConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards RemovePTZConfigurationRequest unchanged. The response comes from the lambda
            // given to InvokeAsync, not from anything built in this method.
            return InvokeAsync<RemovePTZConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemovePTZConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemovePTZConfiguration", request, () => new RemovePTZConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Only ProfileToken is taken, in line with every other Remove overload here.
        /// </summary>
        public Task<RemovePTZConfigurationResponse> RemovePTZConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemovePTZConfigurationAsync(new RemovePTZConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddVideoAnalyticsConfigurationResponse> AddVideoAnalyticsConfigurationAsync(AddVideoAnalyticsConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The analytics Add call follows the same six-argument shape, with
            // AddVideoAnalyticsConfiguration as both the suffix and the operation name.
            return InvokeAsync<AddVideoAnalyticsConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddVideoAnalyticsConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddVideoAnalyticsConfiguration", request, () => new AddVideoAnalyticsConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Two string tokens in Add order, ProfileToken then ConfigurationToken; no check that
        /// either is non-empty.
        /// </summary>
        public Task<AddVideoAnalyticsConfigurationResponse> AddVideoAnalyticsConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddVideoAnalyticsConfigurationAsync(new AddVideoAnalyticsConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveVideoAnalyticsConfigurationResponse> RemoveVideoAnalyticsConfigurationAsync(RemoveVideoAnalyticsConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name RemoveVideoAnalyticsConfiguration is repeated in the action
            // string and the third argument, and the two must be kept together when editing.
            return InvokeAsync<RemoveVideoAnalyticsConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveVideoAnalyticsConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveVideoAnalyticsConfiguration", request, () => new RemoveVideoAnalyticsConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from ProfileToken alone and returns the delegated Task without
        /// awaiting it.
        /// </summary>
        public Task<RemoveVideoAnalyticsConfigurationResponse> RemoveVideoAnalyticsConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveVideoAnalyticsConfigurationAsync(new RemoveVideoAnalyticsConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddMetadataConfigurationResponse> AddMetadataConfigurationAsync(AddMetadataConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same namespace as every call in this class. The suffix '/AddMetadataConfiguration'
            // and the operation name are the only strings that vary.
            return InvokeAsync<AddMetadataConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddMetadataConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddMetadataConfiguration", request, () => new AddMetadataConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// ProfileToken first, ConfigurationToken second, as in every Add overload, copied straight
        /// into AddMetadataConfigurationRequest.
        /// </summary>
        public Task<AddMetadataConfigurationResponse> AddMetadataConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddMetadataConfigurationAsync(new AddMetadataConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveMetadataConfigurationResponse> RemoveMetadataConfigurationAsync(RemoveMetadataConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the caller's RemoveMetadataConfigurationRequest and token as given.
            return InvokeAsync<RemoveMetadataConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveMetadataConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveMetadataConfiguration", request, () => new RemoveMetadataConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// The single ProfileToken is the only input, and the returned Task carries a
        /// RemoveMetadataConfigurationResponse.
        /// </summary>
        public Task<RemoveMetadataConfigurationResponse> RemoveMetadataConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveMetadataConfigurationAsync(new RemoveMetadataConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddAudioOutputConfigurationResponse> AddAudioOutputConfigurationAsync(AddAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // AddAudioOutputConfiguration appears as the suffix, the operation name and the
            // response type name. All three change together when this method is copied.
            return InvokeAsync<AddAudioOutputConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddAudioOutputConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddAudioOutputConfiguration", request, () => new AddAudioOutputConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Add order again: ProfileToken, then ConfigurationToken, passed positionally to the
        /// request constructor.
        /// </summary>
        public Task<AddAudioOutputConfigurationResponse> AddAudioOutputConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddAudioOutputConfigurationAsync(new AddAudioOutputConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveAudioOutputConfigurationResponse> RemoveAudioOutputConfigurationAsync(RemoveAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Passes the request through untouched. The token is forwarded as the final argument,
            // like every InvokeAsync call here.
            return InvokeAsync<RemoveAudioOutputConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveAudioOutputConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveAudioOutputConfiguration", request, () => new RemoveAudioOutputConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes only ProfileToken, like the other Remove overloads.
        /// </summary>
        public Task<RemoveAudioOutputConfigurationResponse> RemoveAudioOutputConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveAudioOutputConfigurationAsync(new RemoveAudioOutputConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<AddAudioDecoderConfigurationResponse> AddAudioDecoderConfigurationAsync(AddAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/AddAudioDecoderConfiguration'; the generic type and the lambda
            // both name AddAudioDecoderConfigurationResponse.
            return InvokeAsync<AddAudioDecoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/AddAudioDecoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "AddAudioDecoderConfiguration", request, () => new AddAudioDecoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Two string tokens in Add order, so a swapped call compiles and is sent swapped.
        /// </summary>
        public Task<AddAudioDecoderConfigurationResponse> AddAudioDecoderConfigurationAsync(string ProfileToken, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return AddAudioDecoderConfigurationAsync(new AddAudioDecoderConfigurationRequest(ProfileToken, ConfigurationToken), cancellationToken);
        }

        public Task<RemoveAudioDecoderConfigurationResponse> RemoveAudioDecoderConfigurationAsync(RemoveAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the other Remove calls, with the operation name
            // RemoveAudioDecoderConfiguration in both string positions.
            return InvokeAsync<RemoveAudioDecoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/RemoveAudioDecoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "RemoveAudioDecoderConfiguration", request, () => new RemoveAudioDecoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds RemoveAudioDecoderConfigurationRequest from ProfileToken and delegates to the
        /// full-request form.
        /// </summary>
        public Task<RemoveAudioDecoderConfigurationResponse> RemoveAudioDecoderConfigurationAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return RemoveAudioDecoderConfigurationAsync(new RemoveAudioDecoderConfigurationRequest(ProfileToken), cancellationToken);
        }

        public Task<DeleteProfileResponse> DeleteProfileAsync(DeleteProfileRequest request, CancellationToken cancellationToken = default)
        {
            // The request is handed on as given. The response's contents come entirely from
            // InvokeAsync and the object the lambda creates.
            return InvokeAsync<DeleteProfileResponse>("http://www.onvif.org/ver10/media/wsdl/DeleteProfile", "http://www.onvif.org/ver10/media/wsdl", "DeleteProfile", request, () => new DeleteProfileResponse(), cancellationToken);
        }

        /// <summary>
        /// Only ProfileToken is taken; no other field of DeleteProfileRequest can be set through
        /// this overload.
        /// </summary>
        public Task<DeleteProfileResponse> DeleteProfileAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return DeleteProfileAsync(new DeleteProfileRequest(ProfileToken), cancellationToken);
        }

        public Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(GetVideoSourceConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Plural query: the action ends in '/GetVideoSourceConfigurations'. It differs from
            // the singular GetVideoSourceConfiguration call further down only by the final 's', in
            // both strings.
            return InvokeAsync<GetVideoSourceConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetVideoSourceConfigurations", request, () => new GetVideoSourceConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// The plural list queries take no token. Only their singular counterparts below take a
        /// ConfigurationToken, which tells the two forms apart at the call site.
        /// </summary>
        public Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetVideoSourceConfigurationsAsync(new GetVideoSourceConfigurationsRequest(), cancellationToken);
        }

        public Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(GetVideoEncoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetVideoEncoderConfigurationsRequest unchanged, with the plural operation
            // name in both string arguments.
            return InvokeAsync<GetVideoEncoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetVideoEncoderConfigurations", request, () => new GetVideoEncoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Sends a request built by the parameterless constructor, so no field is set by this
        /// overload.
        /// </summary>
        public Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetVideoEncoderConfigurationsAsync(new GetVideoEncoderConfigurationsRequest(), cancellationToken);
        }

        public Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(GetAudioSourceConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with GetAudioSourceConfigurations as both the suffix and
            // the operation name.
            return InvokeAsync<GetAudioSourceConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetAudioSourceConfigurations", request, () => new GetAudioSourceConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// A new default request is created per call and passed to the full-request overload.
        /// </summary>
        public Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetAudioSourceConfigurationsAsync(new GetAudioSourceConfigurationsRequest(), cancellationToken);
        }

        public Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(GetAudioEncoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The plural operation name GetAudioEncoderConfigurations appears in the action and as
            // the third argument.
            return InvokeAsync<GetAudioEncoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetAudioEncoderConfigurations", request, () => new GetAudioEncoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Token-only form; to send a request with any field set, use the overload that takes
        /// GetAudioEncoderConfigurationsRequest.
        /// </summary>
        public Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetAudioEncoderConfigurationsAsync(new GetAudioEncoderConfigurationsRequest(), cancellationToken);
        }

        public Task<GetVideoAnalyticsConfigurationsResponse> GetVideoAnalyticsConfigurationsAsync(GetVideoAnalyticsConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the analytics list request and token unchanged. The lambda creates a
            // GetVideoAnalyticsConfigurationsResponse each time it runs.
            return InvokeAsync<GetVideoAnalyticsConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoAnalyticsConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetVideoAnalyticsConfigurations", request, () => new GetVideoAnalyticsConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds a default GetVideoAnalyticsConfigurationsRequest and delegates.
        /// </summary>
        public Task<GetVideoAnalyticsConfigurationsResponse> GetVideoAnalyticsConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetVideoAnalyticsConfigurationsAsync(new GetVideoAnalyticsConfigurationsRequest(), cancellationToken);
        }

        public Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(GetMetadataConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetMetadataConfigurations'; the namespace string is the same
            // one used by every call here.
            return InvokeAsync<GetMetadataConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetMetadataConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetMetadataConfigurations", request, () => new GetMetadataConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// No arguments beyond the token, so this always sends a default request.
        /// </summary>
        public Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetMetadataConfigurationsAsync(new GetMetadataConfigurationsRequest(), cancellationToken);
        }

        public Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(GetAudioOutputConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The plural audio output query keeps the fixed argument order: action, namespace,
            // name, request, factory, token.
            return InvokeAsync<GetAudioOutputConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetAudioOutputConfigurations", request, () => new GetAudioOutputConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Delegates with a new default request, like the other plural queries.
        /// </summary>
        public Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetAudioOutputConfigurationsAsync(new GetAudioOutputConfigurationsRequest(), cancellationToken);
        }

        public Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(GetAudioDecoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name GetAudioDecoderConfigurations is repeated in both string
            // positions; the response type matches it.
            return InvokeAsync<GetAudioDecoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetAudioDecoderConfigurations", request, () => new GetAudioDecoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns the Task from the full-request overload unchanged.
        /// </summary>
        public Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(CancellationToken cancellationToken = default)
        {
            return GetAudioDecoderConfigurationsAsync(new GetAudioDecoderConfigurationsRequest(), cancellationToken);
        }

        public Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(GetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Singular query: the action ends in '/GetVideoSourceConfiguration', without the
            // plural 's' used by the list call above.
            return InvokeAsync<GetVideoSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetVideoSourceConfiguration", request, () => new GetVideoSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes a ConfigurationToken, not a ProfileToken. That single string is the only field
        /// this overload sets in the request.
        /// </summary>
        public Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetVideoSourceConfigurationAsync(new GetVideoSourceConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetVideoEncoderConfigurationResponse> GetVideoEncoderConfigurationAsync(GetVideoEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetVideoEncoderConfigurationRequest as given, with the singular operation
            // name in both strings.
            return InvokeAsync<GetVideoEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetVideoEncoderConfiguration", request, () => new GetVideoEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps ConfigurationToken in the request; a null token is passed along without a check.
        /// </summary>
        public Task<GetVideoEncoderConfigurationResponse> GetVideoEncoderConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetVideoEncoderConfigurationAsync(new GetVideoEncoderConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(GetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the other singular queries, with GetAudioSourceConfiguration as the
            // suffix and operation name.
            return InvokeAsync<GetAudioSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetAudioSourceConfiguration", request, () => new GetAudioSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Uses ConfigurationToken as its only input, matching the other singular Get calls.
        /// </summary>
        public Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetAudioSourceConfigurationAsync(new GetAudioSourceConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetAudioEncoderConfigurationResponse> GetAudioEncoderConfigurationAsync(GetAudioEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The singular audio encoder query; the generic type and the lambda both name
            // GetAudioEncoderConfigurationResponse.
            return InvokeAsync<GetAudioEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetAudioEncoderConfiguration", request, () => new GetAudioEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs the ConfigurationToken into GetAudioEncoderConfigurationRequest and delegates.
        /// </summary>
        public Task<GetAudioEncoderConfigurationResponse> GetAudioEncoderConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetAudioEncoderConfigurationAsync(new GetAudioEncoderConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetVideoAnalyticsConfigurationResponse> GetVideoAnalyticsConfigurationAsync(GetVideoAnalyticsConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the request unchanged, with GetVideoAnalyticsConfiguration as the action
            // suffix and operation name.
            return InvokeAsync<GetVideoAnalyticsConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoAnalyticsConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetVideoAnalyticsConfiguration", request, () => new GetVideoAnalyticsConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes one ConfigurationToken and returns the delegated Task without awaiting it.
        /// </summary>
        public Task<GetVideoAnalyticsConfigurationResponse> GetVideoAnalyticsConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetVideoAnalyticsConfigurationAsync(new GetVideoAnalyticsConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetMetadataConfigurationResponse> GetMetadataConfigurationAsync(GetMetadataConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetMetadataConfiguration', singular, and the token is passed as
            // the last argument.
            return InvokeAsync<GetMetadataConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetMetadataConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetMetadataConfiguration", request, () => new GetMetadataConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Only the ConfigurationToken is set; other request fields keep their constructor values.
        /// </summary>
        public Task<GetMetadataConfigurationResponse> GetMetadataConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetMetadataConfigurationAsync(new GetMetadataConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(GetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with GetAudioOutputConfiguration in both string positions.
            return InvokeAsync<GetAudioOutputConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetAudioOutputConfiguration", request, () => new GetAudioOutputConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps ConfigurationToken and delegates to the full-request overload.
        /// </summary>
        public Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetAudioOutputConfigurationAsync(new GetAudioOutputConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetAudioDecoderConfigurationResponse> GetAudioDecoderConfigurationAsync(GetAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetAudioDecoderConfigurationRequest unchanged. The lambda creates a new
            // response each time it is invoked.
            return InvokeAsync<GetAudioDecoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "GetAudioDecoderConfiguration", request, () => new GetAudioDecoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Single ConfigurationToken input, like every other singular Get overload in this group.
        /// </summary>
        public Task<GetAudioDecoderConfigurationResponse> GetAudioDecoderConfigurationAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetAudioDecoderConfigurationAsync(new GetAudioDecoderConfigurationRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetCompatibleVideoEncoderConfigurationsResponse> GetCompatibleVideoEncoderConfigurationsAsync(GetCompatibleVideoEncoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The Compatible queries use the same namespace; here the suffix and operation name
            // are GetCompatibleVideoEncoderConfigurations.
            return InvokeAsync<GetCompatibleVideoEncoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoEncoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleVideoEncoderConfigurations", request, () => new GetCompatibleVideoEncoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Compatible queries take a ProfileToken, not a ConfigurationToken, even though their
        /// names end in Configurations.
        /// </summary>
        public Task<GetCompatibleVideoEncoderConfigurationsResponse> GetCompatibleVideoEncoderConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleVideoEncoderConfigurationsAsync(new GetCompatibleVideoEncoderConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleVideoSourceConfigurationsResponse> GetCompatibleVideoSourceConfigurationsAsync(GetCompatibleVideoSourceConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the request and token unchanged, with
            // GetCompatibleVideoSourceConfigurations in both string positions.
            return InvokeAsync<GetCompatibleVideoSourceConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoSourceConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleVideoSourceConfigurations", request, () => new GetCompatibleVideoSourceConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from ProfileToken alone and delegates.
        /// </summary>
        public Task<GetCompatibleVideoSourceConfigurationsResponse> GetCompatibleVideoSourceConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleVideoSourceConfigurationsAsync(new GetCompatibleVideoSourceConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleAudioEncoderConfigurationsResponse> GetCompatibleAudioEncoderConfigurationsAsync(GetCompatibleAudioEncoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetCompatibleAudioEncoderConfigurations', and the response type
            // carries the same name.
            return InvokeAsync<GetCompatibleAudioEncoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioEncoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleAudioEncoderConfigurations", request, () => new GetCompatibleAudioEncoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes ProfileToken only, consistent with every other Compatible query here.
        /// </summary>
        public Task<GetCompatibleAudioEncoderConfigurationsResponse> GetCompatibleAudioEncoderConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleAudioEncoderConfigurationsAsync(new GetCompatibleAudioEncoderConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleAudioSourceConfigurationsResponse> GetCompatibleAudioSourceConfigurationsAsync(GetCompatibleAudioSourceConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape; only the operation name and the types differ from the
            // neighbouring Compatible calls.
            return InvokeAsync<GetCompatibleAudioSourceConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioSourceConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleAudioSourceConfigurations", request, () => new GetCompatibleAudioSourceConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps ProfileToken in GetCompatibleAudioSourceConfigurationsRequest and returns the
        /// inner Task.
        /// </summary>
        public Task<GetCompatibleAudioSourceConfigurationsResponse> GetCompatibleAudioSourceConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleAudioSourceConfigurationsAsync(new GetCompatibleAudioSourceConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleVideoAnalyticsConfigurationsResponse> GetCompatibleVideoAnalyticsConfigurationsAsync(GetCompatibleVideoAnalyticsConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the analytics Compatible request as given, with its operation name repeated
            // in the action string.
            return InvokeAsync<GetCompatibleVideoAnalyticsConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoAnalyticsConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleVideoAnalyticsConfigurations", request, () => new GetCompatibleVideoAnalyticsConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// ProfileToken is the sole input, so a null token passes through to the request unchanged.
        /// </summary>
        public Task<GetCompatibleVideoAnalyticsConfigurationsResponse> GetCompatibleVideoAnalyticsConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleVideoAnalyticsConfigurationsAsync(new GetCompatibleVideoAnalyticsConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleMetadataConfigurationsResponse> GetCompatibleMetadataConfigurationsAsync(GetCompatibleMetadataConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The suffix and operation name are both GetCompatibleMetadataConfigurations.
            return InvokeAsync<GetCompatibleMetadataConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleMetadataConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleMetadataConfigurations", request, () => new GetCompatibleMetadataConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs ProfileToken into the request and delegates to the full-request form.
        /// </summary>
        public Task<GetCompatibleMetadataConfigurationsResponse> GetCompatibleMetadataConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleMetadataConfigurationsAsync(new GetCompatibleMetadataConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleAudioOutputConfigurationsResponse> GetCompatibleAudioOutputConfigurationsAsync(GetCompatibleAudioOutputConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetCompatibleAudioOutputConfigurationsRequest unchanged, with the usual
            // token as the last argument.
            return InvokeAsync<GetCompatibleAudioOutputConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioOutputConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleAudioOutputConfigurations", request, () => new GetCompatibleAudioOutputConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes only ProfileToken, like the other Compatible overloads.
        /// </summary>
        public Task<GetCompatibleAudioOutputConfigurationsResponse> GetCompatibleAudioOutputConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleAudioOutputConfigurationsAsync(new GetCompatibleAudioOutputConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<GetCompatibleAudioDecoderConfigurationsResponse> GetCompatibleAudioDecoderConfigurationsAsync(GetCompatibleAudioDecoderConfigurationsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetCompatibleAudioDecoderConfigurations', and the lambda
            // creates a matching response type.
            return InvokeAsync<GetCompatibleAudioDecoderConfigurationsResponse>("http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioDecoderConfigurations", "http://www.onvif.org/ver10/media/wsdl", "GetCompatibleAudioDecoderConfigurations", request, () => new GetCompatibleAudioDecoderConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from ProfileToken and returns the delegated Task.
        /// </summary>
        public Task<GetCompatibleAudioDecoderConfigurationsResponse> GetCompatibleAudioDecoderConfigurationsAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetCompatibleAudioDecoderConfigurationsAsync(new GetCompatibleAudioDecoderConfigurationsRequest(ProfileToken), cancellationToken);
        }

        public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(SetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Set calls use the same six-argument shape; here the suffix and operation name are
            // SetVideoSourceConfiguration.
            return InvokeAsync<SetVideoSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetVideoSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetVideoSourceConfiguration", request, () => new SetVideoSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes a VideoSourceConfiguration object and a ForcePersistence flag that has no default
        /// value, so the caller must choose the flag on every call. The configuration reference
        /// goes into the request constructor unchanged.
        /// </summary>
        public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(SharpOnvifCommon.Onvif.VideoSourceConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetVideoSourceConfigurationAsync(new SetVideoSourceConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync(SetVideoEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards SetVideoEncoderConfigurationRequest as given. This class does not read the
            // configuration inside the request.
            return InvokeAsync<SetVideoEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetVideoEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetVideoEncoderConfiguration", request, () => new SetVideoEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Passes Configuration first and ForcePersistence second to the request constructor, the
        /// same order as the parameters.
        /// </summary>
        public Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync(SharpOnvifCommon.Onvif.VideoEncoderConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetVideoEncoderConfigurationAsync(new SetVideoEncoderConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(SetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/SetAudioSourceConfiguration', and the token is forwarded as the
            // final argument.
            return InvokeAsync<SetAudioSourceConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetAudioSourceConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetAudioSourceConfiguration", request, () => new SetAudioSourceConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// A null Configuration still compiles and is placed in the request, because this overload
        /// performs no check.
        /// </summary>
        public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(SharpOnvifCommon.Onvif.AudioSourceConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetAudioSourceConfigurationAsync(new SetAudioSourceConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync(SetAudioEncoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the other Set calls, with SetAudioEncoderConfiguration in both string
            // positions.
            return InvokeAsync<SetAudioEncoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetAudioEncoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetAudioEncoderConfiguration", request, () => new SetAudioEncoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs the AudioEncoderConfiguration and the required ForcePersistence flag into the
        /// request, then delegates.
        /// </summary>
        public Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync(SharpOnvifCommon.Onvif.AudioEncoderConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetAudioEncoderConfigurationAsync(new SetAudioEncoderConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetVideoAnalyticsConfigurationResponse> SetVideoAnalyticsConfigurationAsync(SetVideoAnalyticsConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the analytics Set request unchanged. The lambda creates a new
            // SetVideoAnalyticsConfigurationResponse each time it runs.
            return InvokeAsync<SetVideoAnalyticsConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetVideoAnalyticsConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetVideoAnalyticsConfiguration", request, () => new SetVideoAnalyticsConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// The bool parameter is positional and has no default, so every caller of this overload
        /// states it.
        /// </summary>
        public Task<SetVideoAnalyticsConfigurationResponse> SetVideoAnalyticsConfigurationAsync(SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetVideoAnalyticsConfigurationAsync(new SetVideoAnalyticsConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync(SetMetadataConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name SetMetadataConfiguration appears in the action string and as the
            // third argument.
            return InvokeAsync<SetMetadataConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetMetadataConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetMetadataConfiguration", request, () => new SetMetadataConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps the MetadataConfiguration and the flag in SetMetadataConfigurationRequest in
        /// parameter order.
        /// </summary>
        public Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync(SharpOnvifCommon.Onvif.MetadataConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetMetadataConfigurationAsync(new SetMetadataConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(SetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with SetAudioOutputConfiguration as the suffix and
            // operation name.
            return InvokeAsync<SetAudioOutputConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetAudioOutputConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetAudioOutputConfiguration", request, () => new SetAudioOutputConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Passes the configuration reference and the flag into the request without copying either
        /// in this method.
        /// </summary>
        public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(SharpOnvifCommon.Onvif.AudioOutputConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetAudioOutputConfigurationAsync(new SetAudioOutputConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync(SetAudioDecoderConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/SetAudioDecoderConfiguration'; the request is forwarded as the
            // caller built it.
            return InvokeAsync<SetAudioDecoderConfigurationResponse>("http://www.onvif.org/ver10/media/wsdl/SetAudioDecoderConfiguration", "http://www.onvif.org/ver10/media/wsdl", "SetAudioDecoderConfiguration", request, () => new SetAudioDecoderConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Configuration then ForcePersistence, matching the other Set overloads, with no check on
        /// either value.
        /// </summary>
        public Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync(SharpOnvifCommon.Onvif.AudioDecoderConfiguration Configuration, bool ForcePersistence, CancellationToken cancellationToken = default)
        {
            return SetAudioDecoderConfigurationAsync(new SetAudioDecoderConfigurationRequest(Configuration, ForcePersistence), cancellationToken);
        }

        public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(GetVideoSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // The Options queries follow the same shape; here the suffix and operation name are
            // GetVideoSourceConfigurationOptions.
            return InvokeAsync<GetVideoSourceConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetVideoSourceConfigurationOptions", request, () => new GetVideoSourceConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Options overloads take ConfigurationToken first and ProfileToken second, the reverse of
        /// the Add overloads. Both are strings, so the compiler cannot catch a swap.
        /// </summary>
        public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetVideoSourceConfigurationOptionsAsync(new GetVideoSourceConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(GetVideoEncoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetVideoEncoderConfigurationOptionsRequest unchanged, with the token as the
            // last argument.
            return InvokeAsync<GetVideoEncoderConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetVideoEncoderConfigurationOptions", request, () => new GetVideoEncoderConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Same order as the other Options calls, ConfigurationToken then ProfileToken, passed
        /// positionally to the request.
        /// </summary>
        public Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetVideoEncoderConfigurationOptionsAsync(new GetVideoEncoderConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(GetAudioSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetAudioSourceConfigurationOptions', and the response type
            // matches the operation name.
            return InvokeAsync<GetAudioSourceConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetAudioSourceConfigurationOptions", request, () => new GetAudioSourceConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Neither token is checked here, so null values for either reach the request as given.
        /// </summary>
        public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetAudioSourceConfigurationOptionsAsync(new GetAudioSourceConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(GetAudioEncoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with GetAudioEncoderConfigurationOptions in both string
            // positions.
            return InvokeAsync<GetAudioEncoderConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetAudioEncoderConfigurationOptions", request, () => new GetAudioEncoderConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Packs the two tokens in Options order and delegates to the full-request overload.
        /// </summary>
        public Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetAudioEncoderConfigurationOptionsAsync(new GetAudioEncoderConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync(GetMetadataConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards the metadata Options request unchanged. The lambda creates a new response
            // each time it is invoked.
            return InvokeAsync<GetMetadataConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetMetadataConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetMetadataConfigurationOptions", request, () => new GetMetadataConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// ConfigurationToken first, ProfileToken second, as in every Options overload here.
        /// </summary>
        public Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetMetadataConfigurationOptionsAsync(new GetMetadataConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(GetAudioOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name GetAudioOutputConfigurationOptions is repeated in the action and
            // the third argument.
            return InvokeAsync<GetAudioOutputConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetAudioOutputConfigurationOptions", request, () => new GetAudioOutputConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps both tokens in GetAudioOutputConfigurationOptionsRequest and returns the inner
        /// Task.
        /// </summary>
        public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetAudioOutputConfigurationOptionsAsync(new GetAudioOutputConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(GetAudioDecoderConfigurationOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetAudioDecoderConfigurationOptions'; the request is handed on
            // as given.
            return InvokeAsync<GetAudioDecoderConfigurationOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfigurationOptions", "http://www.onvif.org/ver10/media/wsdl", "GetAudioDecoderConfigurationOptions", request, () => new GetAudioDecoderConfigurationOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Uses the same two-string order as the other Options overloads, so they all read alike at
        /// call sites.
        /// </summary>
        public Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetAudioDecoderConfigurationOptionsAsync(new GetAudioDecoderConfigurationOptionsRequest(ConfigurationToken, ProfileToken), cancellationToken);
        }

        public Task<GetGuaranteedNumberOfVideoEncoderInstancesResponse> GetGuaranteedNumberOfVideoEncoderInstancesAsync(GetGuaranteedNumberOfVideoEncoderInstancesRequest request, CancellationToken cancellationToken = default)
        {
            // The longest operation name here, GetGuaranteedNumberOfVideoEncoderInstances, must
            // match exactly in the action suffix and the third argument.
            return InvokeAsync<GetGuaranteedNumberOfVideoEncoderInstancesResponse>("http://www.onvif.org/ver10/media/wsdl/GetGuaranteedNumberOfVideoEncoderInstances", "http://www.onvif.org/ver10/media/wsdl", "GetGuaranteedNumberOfVideoEncoderInstances", request, () => new GetGuaranteedNumberOfVideoEncoderInstancesResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes a ConfigurationToken rather than a ProfileToken and places it in the request
        /// unchanged.
        /// </summary>
        public Task<GetGuaranteedNumberOfVideoEncoderInstancesResponse> GetGuaranteedNumberOfVideoEncoderInstancesAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetGuaranteedNumberOfVideoEncoderInstancesAsync(new GetGuaranteedNumberOfVideoEncoderInstancesRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetStreamUriResponse> GetStreamUriAsync(GetStreamUriRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetStreamUri'. The request, including any stream setup it
            // carries, is forwarded without inspection.
            return InvokeAsync<GetStreamUriResponse>("http://www.onvif.org/ver10/media/wsdl/GetStreamUri", "http://www.onvif.org/ver10/media/wsdl", "GetStreamUri", request, () => new GetStreamUriResponse(), cancellationToken);
        }

        /// <summary>
        /// StreamSetup comes first and ProfileToken second, and their types differ, so a swapped
        /// call does not compile. Both go to the request constructor in this order.
        /// </summary>
        public Task<GetStreamUriResponse> GetStreamUriAsync(SharpOnvifCommon.Onvif.StreamSetup StreamSetup, string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetStreamUriAsync(new GetStreamUriRequest(StreamSetup, ProfileToken), cancellationToken);
        }

        public Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync(StartMulticastStreamingRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with StartMulticastStreaming as the suffix and operation
            // name.
            return InvokeAsync<StartMulticastStreamingResponse>("http://www.onvif.org/ver10/media/wsdl/StartMulticastStreaming", "http://www.onvif.org/ver10/media/wsdl", "StartMulticastStreaming", request, () => new StartMulticastStreamingResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from ProfileToken alone and delegates.
        /// </summary>
        public Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return StartMulticastStreamingAsync(new StartMulticastStreamingRequest(ProfileToken), cancellationToken);
        }

        public Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync(StopMulticastStreamingRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards StopMulticastStreamingRequest unchanged, with the token as the last
            // argument.
            return InvokeAsync<StopMulticastStreamingResponse>("http://www.onvif.org/ver10/media/wsdl/StopMulticastStreaming", "http://www.onvif.org/ver10/media/wsdl", "StopMulticastStreaming", request, () => new StopMulticastStreamingResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes only ProfileToken, matching the Start call, so the two are made with the same
        /// argument.
        /// </summary>
        public Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return StopMulticastStreamingAsync(new StopMulticastStreamingRequest(ProfileToken), cancellationToken);
        }

        public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(SetSynchronizationPointRequest request, CancellationToken cancellationToken = default)
        {
            // The operation name SetSynchronizationPoint appears in both string positions; the
            // response type matches it.
            return InvokeAsync<SetSynchronizationPointResponse>("http://www.onvif.org/ver10/media/wsdl/SetSynchronizationPoint", "http://www.onvif.org/ver10/media/wsdl", "SetSynchronizationPoint", request, () => new SetSynchronizationPointResponse(), cancellationToken);
        }

        /// <summary>
        /// ProfileToken is the only input and passes to the request without a check.
        /// </summary>
        public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return SetSynchronizationPointAsync(new SetSynchronizationPointRequest(ProfileToken), cancellationToken);
        }

        public Task<GetSnapshotUriResponse> GetSnapshotUriAsync(GetSnapshotUriRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetSnapshotUri'. The lambda creates a GetSnapshotUriResponse
            // each time it runs.
            return InvokeAsync<GetSnapshotUriResponse>("http://www.onvif.org/ver10/media/wsdl/GetSnapshotUri", "http://www.onvif.org/ver10/media/wsdl", "GetSnapshotUri", request, () => new GetSnapshotUriResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps ProfileToken in GetSnapshotUriRequest and returns the delegated Task.
        /// </summary>
        public Task<GetSnapshotUriResponse> GetSnapshotUriAsync(string ProfileToken, CancellationToken cancellationToken = default)
        {
            return GetSnapshotUriAsync(new GetSnapshotUriRequest(ProfileToken), cancellationToken);
        }

        public Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(GetVideoSourceModesRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with GetVideoSourceModes in both string positions.
            return InvokeAsync<GetVideoSourceModesResponse>("http://www.onvif.org/ver10/media/wsdl/GetVideoSourceModes", "http://www.onvif.org/ver10/media/wsdl", "GetVideoSourceModes", request, () => new GetVideoSourceModesResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes a VideoSourceToken, not a profile or configuration token, and places it in the
        /// request.
        /// </summary>
        public Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(string VideoSourceToken, CancellationToken cancellationToken = default)
        {
            return GetVideoSourceModesAsync(new GetVideoSourceModesRequest(VideoSourceToken), cancellationToken);
        }

        public Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync(SetVideoSourceModeRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards SetVideoSourceModeRequest as given, with SetVideoSourceMode as the action
            // suffix and operation name.
            return InvokeAsync<SetVideoSourceModeResponse>("http://www.onvif.org/ver10/media/wsdl/SetVideoSourceMode", "http://www.onvif.org/ver10/media/wsdl", "SetVideoSourceMode", request, () => new SetVideoSourceModeResponse(), cancellationToken);
        }

        /// <summary>
        /// VideoSourceToken first and VideoSourceModeToken second, both strings, so a swapped pair
        /// compiles. They reach the request in this order.
        /// </summary>
        public Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync(string VideoSourceToken, string VideoSourceModeToken, CancellationToken cancellationToken = default)
        {
            return SetVideoSourceModeAsync(new SetVideoSourceModeRequest(VideoSourceToken, VideoSourceModeToken), cancellationToken);
        }

        public Task<GetOSDsResponse> GetOSDsAsync(GetOSDsRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/GetOSDs'. The operation name is plural here and singular in the
            // GetOSD call just below.
            return InvokeAsync<GetOSDsResponse>("http://www.onvif.org/ver10/media/wsdl/GetOSDs", "http://www.onvif.org/ver10/media/wsdl", "GetOSDs", request, () => new GetOSDsResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes a ConfigurationToken and wraps it in GetOSDsRequest before delegating.
        /// </summary>
        public Task<GetOSDsResponse> GetOSDsAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            return GetOSDsAsync(new GetOSDsRequest(ConfigurationToken), cancellationToken);
        }

        public Task<GetOSDResponse> GetOSDAsync(GetOSDRequest request, CancellationToken cancellationToken = default)
        {
            // Same shape as the other calls, with GetOSD in both string positions and as the
            // response type name.
            return InvokeAsync<GetOSDResponse>("http://www.onvif.org/ver10/media/wsdl/GetOSD", "http://www.onvif.org/ver10/media/wsdl", "GetOSD", request, () => new GetOSDResponse(), cancellationToken);
        }

        /// <summary>
        /// Passes OSDToken and the Any array to the request in parameter order. Any has no default
        /// value, so callers must pass an array or null explicitly, and this method leaves it
        /// unchanged.
        /// </summary>
        public Task<GetOSDResponse> GetOSDAsync(string OSDToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return GetOSDAsync(new GetOSDRequest(OSDToken, Any), cancellationToken);
        }

        public Task<GetOSDOptionsResponse> GetOSDOptionsAsync(GetOSDOptionsRequest request, CancellationToken cancellationToken = default)
        {
            // Forwards GetOSDOptionsRequest unchanged, with the token as the last argument.
            return InvokeAsync<GetOSDOptionsResponse>("http://www.onvif.org/ver10/media/wsdl/GetOSDOptions", "http://www.onvif.org/ver10/media/wsdl", "GetOSDOptions", request, () => new GetOSDOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// ConfigurationToken then the Any array, copied positionally into the request with no
        /// check on either.
        /// </summary>
        public Task<GetOSDOptionsResponse> GetOSDOptionsAsync(string ConfigurationToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return GetOSDOptionsAsync(new GetOSDOptionsRequest(ConfigurationToken, Any), cancellationToken);
        }

        public Task<SetOSDResponse> SetOSDAsync(SetOSDRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/SetOSD'; the request is handed on as the caller built it.
            return InvokeAsync<SetOSDResponse>("http://www.onvif.org/ver10/media/wsdl/SetOSD", "http://www.onvif.org/ver10/media/wsdl", "SetOSD", request, () => new SetOSDResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes an OSDConfiguration and the Any array, both required, and passes both references
        /// to the request constructor.
        /// </summary>
        public Task<SetOSDResponse> SetOSDAsync(SharpOnvifCommon.Onvif.OSDConfiguration OSD, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return SetOSDAsync(new SetOSDRequest(OSD, Any), cancellationToken);
        }

        public Task<CreateOSDResponse> CreateOSDAsync(CreateOSDRequest request, CancellationToken cancellationToken = default)
        {
            // Same six-argument shape, with CreateOSD as the suffix and operation name. The lambda
            // creates a new CreateOSDResponse each time it is invoked.
            return InvokeAsync<CreateOSDResponse>("http://www.onvif.org/ver10/media/wsdl/CreateOSD", "http://www.onvif.org/ver10/media/wsdl", "CreateOSD", request, () => new CreateOSDResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes the same OSDConfiguration and Any arguments as SetOSDAsync; the two overloads
        /// differ only in the request type they build.
        /// </summary>
        public Task<CreateOSDResponse> CreateOSDAsync(SharpOnvifCommon.Onvif.OSDConfiguration OSD, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return CreateOSDAsync(new CreateOSDRequest(OSD, Any), cancellationToken);
        }

        public Task<DeleteOSDResponse> DeleteOSDAsync(DeleteOSDRequest request, CancellationToken cancellationToken = default)
        {
            // The action ends in '/DeleteOSD', and DeleteOSDRequest is forwarded without
            // inspection.
            return InvokeAsync<DeleteOSDResponse>("http://www.onvif.org/ver10/media/wsdl/DeleteOSD", "http://www.onvif.org/ver10/media/wsdl", "DeleteOSD", request, () => new DeleteOSDResponse(), cancellationToken);
        }

        /// <summary>
        /// OSDToken then the Any array, mirroring GetOSDAsync's parameters, and both reach
        /// DeleteOSDRequest unchanged.
        /// </summary>
        public Task<DeleteOSDResponse> DeleteOSDAsync(string OSDToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return DeleteOSDAsync(new DeleteOSDRequest(OSDToken, Any), cancellationToken);
        }
    }
}
