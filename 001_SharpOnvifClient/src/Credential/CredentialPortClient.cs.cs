#pragma warning disable CS0108, CS0114, CS1591, CS8618

namespace SharpOnvifClient.Credential
{
    /// <summary>
    /// WS Client
    /// </summary>
    public class CredentialPortClient : SharpOnvifCommon.Soap.SoapClientBase, CredentialPort
    {
        /// <summary>
        /// This constructor uses settings built with no user name or password, so requests go out
        /// without credentials.
        /// </summary>
        public CredentialPortClient(string endpointUri)
        : base(
        endpointUri,
        new SharpOnvifCommon.Soap.OnvifClientSettings())
        { }

        /// <summary>
        /// The user name and password are handed to the client settings. How they are applied to
        /// each request is up to those settings.
        /// </summary>
        public CredentialPortClient(string endpointUri, string userName, string password)
        : base(
        endpointUri,
        new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password))
        { }

        /// <summary>
        /// This constructor accepts a prepared settings object, so a caller can supply its own way
        /// of authenticating or configuring the transport.
        /// </summary>
        public CredentialPortClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings) { }
        /// <summary>
        /// Every XML type name met while reading a reply from this service is resolved through
        /// XmlTypeFactory.Create, so a type the factory cannot build cannot be read back as a typed
        /// object.
        /// </summary>
        protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);

        /// <summary>
        /// WS Operation
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // Each InvokeAsync call passes three strings that must agree with one another: the
            // SOAP action URI, which is the service namespace plus "/" plus the operation name;
            // the service namespace; and the element name of the request body. The factory lambda
            // supplies a fresh, empty response object for the reply to be read into.
            return InvokeAsync<GetServiceCapabilitiesResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetServiceCapabilities", @"http://www.onvif.org/ver10/credential/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <summary>
        /// 2.4.1
        /// </summary>
        /// <remarks>
        /// This operation lists all supported identifier format types for the specified identifier type.
        /// </remarks>
        /// <param name="request">GetSupportedFormatTypes</param>
        /// <returns>The response containing the list of format types supported by the device for the identifier type.</returns>
        public System.Threading.Tasks.Task<GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(GetSupportedFormatTypesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The action, namespace and element name follow the same pattern as every other
            // operation here. If any of them is changed on its own, the request no longer names
            // the operation the device expects.
            return InvokeAsync<GetSupportedFormatTypesResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetSupportedFormatTypes", @"http://www.onvif.org/ver10/credential/wsdl", "GetSupportedFormatTypes", request, () => new GetSupportedFormatTypesResponse(), cancellationToken);
        }

        /// <summary>
        /// 2.4.1
        /// </summary>
        /// <remarks>
        /// This operation lists all supported identifier format types for the specified identifier type.
        /// </remarks>
        /// <param name="CredentialIdentifierTypeName">The identifier type.</param>
        /// <returns>The response containing the list of format types supported by the device for the identifier type.</returns>
        public System.Threading.Tasks.Task<GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(string CredentialIdentifierTypeName, System.Threading.CancellationToken cancellationToken = default)
        {
            // The type name is passed through unchanged. An empty or unknown type name is left for
            // the device to accept or reject.
            return GetSupportedFormatTypesAsync(new GetSupportedFormatTypesRequest(CredentialIdentifierTypeName), cancellationToken);
        }

        /// <summary>
        /// 3.1.1
        /// </summary>
        /// <remarks>
        /// This operation requests the credential information items for the requested credentials.
        /// </remarks>
        /// <param name="request">GetCredentialInfo</param>
        /// <returns>The response containing the information items of the requested credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialInfoResponse> GetCredentialInfoAsync(GetCredentialInfoRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The action URI and the body element name must both say GetCredentialInfo. Only the
            // final path segment of the action differs between operations.
            return InvokeAsync<GetCredentialInfoResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfo", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialInfo", request, () => new GetCredentialInfoResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.1.1
        /// </summary>
        /// <remarks>
        /// This operation requests the credential information items for the requested credentials.
        /// </remarks>
        /// <param name="Token">List of tokens of credentials to return information items for.</param>
        /// <returns>The response containing the information items of the requested credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialInfoResponse> GetCredentialInfoAsync(string[] Token, System.Threading.CancellationToken cancellationToken = default)
        {
            // The token array is handed to the request as given. A null or empty array is not
            // checked here, so the device decides what to return for it.
            return GetCredentialInfoAsync(new GetCredentialInfoRequest(Token), cancellationToken);
        }

        /// <summary>
        /// 3.1.2
        /// </summary>
        /// <remarks>
        /// This operation requests a list of credential information items. Use the Limit parameter to specify the maximum number of items to return in response to this request. Use the StartReference parameter to indicate a point at which to start in a list of multiple items. A client can use this parameter to return a large list of items in small groups. A client should repeat this operation until the device returns empty list of items.
        /// </remarks>
        /// <param name="request">GetCredentialInfoList</param>
        /// <returns>The response containing the list of information of all credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(GetCredentialInfoListRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This call returns a single page. To collect every item, the caller has to loop,
            // passing the StartReference from each response into the next request until the device
            // returns no items.
            return InvokeAsync<GetCredentialInfoListResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfoList", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialInfoList", request, () => new GetCredentialInfoListResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.1.2
        /// </summary>
        /// <remarks>
        /// This operation requests a list of credential information items. Use the Limit parameter to specify the maximum number of items to return in response to this request. Use the StartReference parameter to indicate a point at which to start in a list of multiple items. A client can use this parameter to return a large list of items in small groups. A client should repeat this operation until the device returns empty list of items.
        /// </remarks>
        /// <param name="Limit">Indicator that informs the device how many items to return. If the total number of items is larger than Limit then the response contains the number of items specified in Limit.</param>
        /// <param name="StartReference">Start returning credential information items starting with the item after the item that is specified by this reference. The ordering of items is vendor specific. Items attribute of the response contains StartReference needed to get the next point of the item list. Not specifying a start value in the request indicates that list should be started from the beginning. In order to ensure it gets all items, a client should make subsequent requests including StartReference, with this value, until the result comes back empty.</param>
        /// <returns>The response containing the list of information of all credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(int Limit, string StartReference, System.Threading.CancellationToken cancellationToken = default)
        {
            // Limit and StartReference go straight into the request. For example, Limit 10 with a
            // null StartReference asks for the first ten items. Limit 0 is sent as 0, and no
            // default is substituted for it.
            return GetCredentialInfoListAsync(new GetCredentialInfoListRequest(Limit, StartReference), cancellationToken);
        }

        /// <summary>
        /// 3.2.1
        /// </summary>
        /// <remarks>
        /// This operation requests the credential items for the requested credentials.
        /// </remarks>
        /// <param name="request">GetCredentials</param>
        /// <returns>The response containing the items of the requested credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialsResponse> GetCredentialsAsync(GetCredentialsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The action URI and the element name both carry the operation name GetCredentials,
            // and they have to change together.
            return InvokeAsync<GetCredentialsResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentials", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentials", request, () => new GetCredentialsResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.2.1
        /// </summary>
        /// <remarks>
        /// This operation requests the credential items for the requested credentials.
        /// </remarks>
        /// <param name="Token">List of tokens of credentials to return items for.</param>
        /// <returns>The response containing the items of the requested credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialsResponse> GetCredentialsAsync(string[] Token, System.Threading.CancellationToken cancellationToken = default)
        {
            // Tokens go out in the order given. Duplicates and empty arrays are not filtered
            // before they are sent.
            return GetCredentialsAsync(new GetCredentialsRequest(Token), cancellationToken);
        }

        /// <summary>
        /// 3.2.2
        /// </summary>
        /// <remarks>
        /// This operation requests a list of all available credentials. Use the Limit parameter to specify the maximum number of credential items to return in response to this request. Use the StartReference parameter to indicate a point at which to start in a list of multiple items. A client can use this parameter to return a large list of items in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and an empty list of items.
        /// </remarks>
        /// <param name="request">GetCredentialList</param>
        /// <returns>The response containing the list of all credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialListResponse> GetCredentialListAsync(GetCredentialListRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This is one page of the credential list. The end is reached when the device returns
            // a StartReference together with an empty item list, not merely when the
            // StartReference is empty.
            return InvokeAsync<GetCredentialListResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialList", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialList", request, () => new GetCredentialListResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.2.2
        /// </summary>
        /// <remarks>
        /// This operation requests a list of all available credentials. Use the Limit parameter to specify the maximum number of credential items to return in response to this request. Use the StartReference parameter to indicate a point at which to start in a list of multiple items. A client can use this parameter to return a large list of items in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and an empty list of items.
        /// </remarks>
        /// <param name="Limit">Indicator that informs the device how many items to return. If the total number of items is larger than Limit then the response contains the number of items specified in Limit.</param>
        /// <param name="StartReference">Start returning credential information items starting with the item after the item that is specified by this reference. The ordering of items is vendor specific. Entity attribute of the response contains StartReference needed to get the next point of the item list. Not specifying a start value in the request indicates that list should be started from the beginning. In order to ensure it gets all items, a client should make subsequent requests including StartReference, with this value, until the result comes back non-empty StartReference and empty list of items.</param>
        /// <returns>The response containing the list of all credentials.</returns>
        public System.Threading.Tasks.Task<GetCredentialListResponse> GetCredentialListAsync(int Limit, string StartReference, System.Threading.CancellationToken cancellationToken = default)
        {
            // The paging values are passed as given. To continue a walk, a caller feeds the
            // StartReference from the previous response in here.
            return GetCredentialListAsync(new GetCredentialListRequest(Limit, StartReference), cancellationToken);
        }

        /// <summary>
        /// 3.3.1
        /// </summary>
        /// <remarks>
        /// This operation creates a new credential in the device. The device MUST return a token for the new credential. The device can initialize the credential's parameters to default values. Any schedule token parameter MUST default to null token. Integer parameters MUST default to zero, unless defined otherwise. Boolean parameters MUST default to false, unless defined otherwise.
        /// </remarks>
        /// <param name="request">CreateCredential</param>
        /// <returns>The response containing the token of the created credential.</returns>
        public System.Threading.Tasks.Task<CreateCredentialResponse> CreateCredentialAsync(CreateCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The credential sent for creation is expected to carry an empty token, because the
            // device allocates the token and returns it in the response.
            return InvokeAsync<CreateCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/CreateCredential", @"http://www.onvif.org/ver10/credential/wsdl", "CreateCredential", request, () => new CreateCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.1
        /// </summary>
        /// <remarks>
        /// This operation creates a new credential in the device. The device MUST return a token for the new credential. The device can initialize the credential's parameters to default values. Any schedule token parameter MUST default to null token. Integer parameters MUST default to zero, unless defined otherwise. Boolean parameters MUST default to false, unless defined otherwise.
        /// </remarks>
        /// <param name="Credential">The credential to create in the device. The token of the credential MUST be empty and the device shall allocate token for the new credential.</param>
        /// <param name="State">The state of the new credential.</param>
        /// <returns>The response containing the token of the created credential.</returns>
        public System.Threading.Tasks.Task<CreateCredentialResponse> CreateCredentialAsync(OnvifCredential Credential, CredentialState State, System.Threading.CancellationToken cancellationToken = default)
        {
            // The credential and its initial state travel together in one request, so a new
            // credential is created in the given state in a single round trip.
            return CreateCredentialAsync(new CreateCredentialRequest(Credential, State), cancellationToken);
        }

        /// <summary>
        /// 3.3.2
        /// </summary>
        /// <remarks>
        /// This operation sets credential configuration for some credential known by a token, or creates a new credential if the given token does not exist. The token of the credential SHALL be null in the request for creating a new credential. When the client creates a new credential, the device shall allocate new unique token to it and return in the response. The information of the given credential will be replaced with all child elements.
        /// </remarks>
        /// <param name="request">SetCredential</param>
        /// <returns>The response containg a token of a new credential in case the request was a request for creating a credential.</returns>
        public System.Threading.Tasks.Task<SetCredentialResponse> SetCredentialAsync(SetCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The same operation either updates or creates. Which one happens depends on whether
            // the token in the data exists on the device, and the response carries a token only
            // when a credential was created.
            return InvokeAsync<SetCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/SetCredential", @"http://www.onvif.org/ver10/credential/wsdl", "SetCredential", request, () => new SetCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.2
        /// </summary>
        /// <remarks>
        /// This operation sets credential configuration for some credential known by a token, or creates a new credential if the given token does not exist. The token of the credential SHALL be null in the request for creating a new credential. When the client creates a new credential, the device shall allocate new unique token to it and return in the response. The information of the given credential will be replaced with all child elements.
        /// </remarks>
        /// <param name="CredentialData">The new configuration for the credential. If the token does not exist, a new credential is created and the credential provided within this parameter SHALL have the token value empty. Otherwise, the credential with the given token SHALL be updated.</param>
        /// <returns>The response containg a token of a new credential in case the request was a request for creating a credential.</returns>
        public System.Threading.Tasks.Task<SetCredentialResponse> SetCredentialAsync(CredentialData CredentialData, System.Threading.CancellationToken cancellationToken = default)
        {
            // The data is sent as given. To create a credential, its token has to be empty, and
            // otherwise the existing credential with that token is replaced.
            return SetCredentialAsync(new SetCredentialRequest(CredentialData), cancellationToken);
        }

        /// <summary>
        /// 3.3.3
        /// </summary>
        /// <remarks>
        /// This operation updates the credential configuration for the given credential. The device MAY indicate error if any parameter has value that the device cannot accept.
        /// </remarks>
        /// <param name="request">ModifyCredential</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<ModifyCredentialResponse> ModifyCredentialAsync(ModifyCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The reply body is empty when the operation succeeds. Failure comes back as a SOAP
            // fault rather than as a field in the response.
            return InvokeAsync<ModifyCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/ModifyCredential", @"http://www.onvif.org/ver10/credential/wsdl", "ModifyCredential", request, () => new ModifyCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.3
        /// </summary>
        /// <remarks>
        /// This operation updates the credential configuration for the given credential. The device MAY indicate error if any parameter has value that the device cannot accept.
        /// </remarks>
        /// <param name="Credential">The new configuration for the credential. The token identifies the credential to modify. A credential information item will be replaced with all child elements. Removing a credential information item means to set it to null.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<ModifyCredentialResponse> ModifyCredentialAsync(OnvifCredential Credential, System.Threading.CancellationToken cancellationToken = default)
        {
            // The token inside the credential selects which credential is modified. Information
            // items that are left null are removed on the device.
            return ModifyCredentialAsync(new ModifyCredentialRequest(Credential), cancellationToken);
        }

        /// <summary>
        /// 3.3.4
        /// </summary>
        /// <remarks>
        /// This operation removes a credential from the device. In addition to deleting the credential the device MUST also revoke it from all credential holders. Deleting a credential SHALL remove it from all credential holders that have it.
        /// </remarks>
        /// <param name="request">DeleteCredential</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialResponse> DeleteCredentialAsync(DeleteCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // Deleting a credential also removes it from every credential holder on the device, so
            // it cannot be undone by re-adding it to a single holder.
            return InvokeAsync<DeleteCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DeleteCredential", @"http://www.onvif.org/ver10/credential/wsdl", "DeleteCredential", request, () => new DeleteCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.4
        /// </summary>
        /// <remarks>
        /// This operation removes a credential from the device. In addition to deleting the credential the device MUST also revoke it from all credential holders. Deleting a credential SHALL remove it from all credential holders that have it.
        /// </remarks>
        /// <param name="Token">The token of the credential to remove from the device.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialResponse> DeleteCredentialAsync(string Token, System.Threading.CancellationToken cancellationToken = default)
        {
            // The single token is wrapped in a request as is. An unknown token is reported by the
            // device as a fault.
            return DeleteCredentialAsync(new DeleteCredentialRequest(Token), cancellationToken);
        }

        /// <summary>
        /// 3.3.5
        /// </summary>
        /// <remarks>
        /// This operation returns a state of the credential.
        /// </remarks>
        /// <param name="request">GetCredentialState</param>
        /// <returns>The response containing the state of the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialStateResponse> GetCredentialStateAsync(GetCredentialStateRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The action, namespace and element name for GetCredentialState follow the same fixed
            // pattern as the other operations.
            return InvokeAsync<GetCredentialStateResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialState", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialState", request, () => new GetCredentialStateResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.5
        /// </summary>
        /// <remarks>
        /// This operation returns a state of the credential.
        /// </remarks>
        /// <param name="Token">The token of the requested credential.</param>
        /// <returns>The response containing the state of the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialStateResponse> GetCredentialStateAsync(string Token, System.Threading.CancellationToken cancellationToken = default)
        {
            // The token is wrapped in a request unchanged.
            return GetCredentialStateAsync(new GetCredentialStateRequest(Token), cancellationToken);
        }

        /// <summary>
        /// 3.3.6
        /// </summary>
        /// <remarks>
        /// This operation enables the credential.
        /// </remarks>
        /// <param name="request">EnableCredential</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<EnableCredentialResponse> EnableCredentialAsync(EnableCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The device answers a successful enable with an empty body. Errors arrive as SOAP
            // faults.
            return InvokeAsync<EnableCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/EnableCredential", @"http://www.onvif.org/ver10/credential/wsdl", "EnableCredential", request, () => new EnableCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.6
        /// </summary>
        /// <remarks>
        /// This operation enables the credential.
        /// </remarks>
        /// <param name="Token">The token of the credential to enable.</param>
        /// <param name="Reason">The reason for enabling the credential.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<EnableCredentialResponse> EnableCredentialAsync(string Token, string Reason, System.Threading.CancellationToken cancellationToken = default)
        {
            // The token and the reason go into one request. The reason is sent as given, even when
            // it is null or empty.
            return EnableCredentialAsync(new EnableCredentialRequest(Token, Reason), cancellationToken);
        }

        /// <summary>
        /// 3.3.7
        /// </summary>
        /// <remarks>
        /// This operation disables the credential.
        /// </remarks>
        /// <param name="request">DisableCredential</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DisableCredentialResponse> DisableCredentialAsync(DisableCredentialRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This operation is the counterpart of EnableCredential and uses the same request
            // shape with a different action and element name.
            return InvokeAsync<DisableCredentialResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DisableCredential", @"http://www.onvif.org/ver10/credential/wsdl", "DisableCredential", request, () => new DisableCredentialResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.7
        /// </summary>
        /// <remarks>
        /// This operation disables the credential.
        /// </remarks>
        /// <param name="Token">The token of the credential to disable.</param>
        /// <param name="Reason">The reason for disabling the credential.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DisableCredentialResponse> DisableCredentialAsync(string Token, string Reason, System.Threading.CancellationToken cancellationToken = default)
        {
            // The token and the reason are sent together. A null reason is passed through without
            // being replaced.
            return DisableCredentialAsync(new DisableCredentialRequest(Token, Reason), cancellationToken);
        }

        /// <summary>
        /// 3.3.8
        /// </summary>
        /// <remarks>
        /// This operation resets the antipassback violation for the given credential.
        /// </remarks>
        /// <param name="request">ResetAntipassbackViolation</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<ResetAntipassbackViolationResponse> ResetAntipassbackViolationAsync(ResetAntipassbackViolationRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This operation clears the antipassback violation only for the credential named in
            // the request.
            return InvokeAsync<ResetAntipassbackViolationResponse>(@"http://www.onvif.org/ver10/credential/wsdl/ResetAntipassbackViolation", @"http://www.onvif.org/ver10/credential/wsdl", "ResetAntipassbackViolation", request, () => new ResetAntipassbackViolationResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.3.8
        /// </summary>
        /// <remarks>
        /// This operation resets the antipassback violation for the given credential.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential to reset the antipassback violation.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<ResetAntipassbackViolationResponse> ResetAntipassbackViolationAsync(string CredentialToken, System.Threading.CancellationToken cancellationToken = default)
        {
            // The credential token is wrapped in a request unchanged.
            return ResetAntipassbackViolationAsync(new ResetAntipassbackViolationRequest(CredentialToken), cancellationToken);
        }

        /// <summary>
        /// 3.4.1
        /// </summary>
        /// <remarks>
        /// This operation lists all the credential identifiers assigned to the specified credential holder.
        /// </remarks>
        /// <param name="request">GetCredentialIdentifiers</param>
        /// <returns>The response containing the identifiers assigned to the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(GetCredentialIdentifiersRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The response lists every identifier attached to the given credential.
            return InvokeAsync<GetCredentialIdentifiersResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialIdentifiers", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialIdentifiers", request, () => new GetCredentialIdentifiersResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.4.1
        /// </summary>
        /// <remarks>
        /// This operation lists all the credential identifiers assigned to the specified credential holder.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential that owns the identifiers.</param>
        /// <returns>The response containing the identifiers assigned to the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(string CredentialToken, System.Threading.CancellationToken cancellationToken = default)
        {
            // The credential token is wrapped in a request unchanged.
            return GetCredentialIdentifiersAsync(new GetCredentialIdentifiersRequest(CredentialToken), cancellationToken);
        }

        /// <summary>
        /// 3.4.2
        /// </summary>
        /// <remarks>
        /// This operation sets a credential identifier for a credential. If identifier of the same type already exists in the device, it MUST be overwritten by this operation.
        /// </remarks>
        /// <param name="request">SetCredentialIdentifier</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<SetCredentialIdentifierResponse> SetCredentialIdentifierAsync(SetCredentialIdentifierRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // An existing identifier of the same type on this credential is overwritten, so at
            // most one identifier per type remains.
            return InvokeAsync<SetCredentialIdentifierResponse>(@"http://www.onvif.org/ver10/credential/wsdl/SetCredentialIdentifier", @"http://www.onvif.org/ver10/credential/wsdl", "SetCredentialIdentifier", request, () => new SetCredentialIdentifierResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.4.2
        /// </summary>
        /// <remarks>
        /// This operation sets a credential identifier for a credential. If identifier of the same type already exists in the device, it MUST be overwritten by this operation.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential to set the identifier.</param>
        /// <param name="CredentialIdentifier">The identifier to set.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<SetCredentialIdentifierResponse> SetCredentialIdentifierAsync(string CredentialToken, CredentialIdentifier CredentialIdentifier, System.Threading.CancellationToken cancellationToken = default)
        {
            // The identifier's type is what decides which existing identifier, if any, gets
            // replaced.
            return SetCredentialIdentifierAsync(new SetCredentialIdentifierRequest(CredentialToken, CredentialIdentifier), cancellationToken);
        }

        /// <summary>
        /// 3.4.3
        /// </summary>
        /// <remarks>
        /// This operation deletes a credential identifier from the given credential. If the identifier of the given type does not exist for the credential, the device shall return an error.
        /// </remarks>
        /// <param name="request">DeleteCredentialIdentifier</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialIdentifierResponse> DeleteCredentialIdentifierAsync(DeleteCredentialIdentifierRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The device returns a fault when the credential has no identifier of the given type.
            return InvokeAsync<DeleteCredentialIdentifierResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialIdentifier", @"http://www.onvif.org/ver10/credential/wsdl", "DeleteCredentialIdentifier", request, () => new DeleteCredentialIdentifierResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.4.3
        /// </summary>
        /// <remarks>
        /// This operation deletes a credential identifier from the given credential. If the identifier of the given type does not exist for the credential, the device shall return an error.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential to remove the identifier from.</param>
        /// <param name="CredentialIdentifierTypeName">The type of the identifier to remove.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialIdentifierResponse> DeleteCredentialIdentifierAsync(string CredentialToken, string CredentialIdentifierTypeName, System.Threading.CancellationToken cancellationToken = default)
        {
            // Only the identifier type is sent, so the value of the identifier plays no part in
            // which one is removed.
            return DeleteCredentialIdentifierAsync(new DeleteCredentialIdentifierRequest(CredentialToken, CredentialIdentifierTypeName), cancellationToken);
        }

        /// <summary>
        /// 3.5.1
        /// </summary>
        /// <remarks>
        /// This operation lists all credential access profiles currently assigned to the specified credential.
        /// </remarks>
        /// <param name="request">GetCredentialAccessProfiles</param>
        /// <returns>The response containing the access profiles assigned to the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(GetCredentialAccessProfilesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // The response lists the access profiles currently assigned to the credential.
            return InvokeAsync<GetCredentialAccessProfilesResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetCredentialAccessProfiles", @"http://www.onvif.org/ver10/credential/wsdl", "GetCredentialAccessProfiles", request, () => new GetCredentialAccessProfilesResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.5.1
        /// </summary>
        /// <remarks>
        /// This operation lists all credential access profiles currently assigned to the specified credential.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential that owns the credential access profiles.</param>
        /// <returns>The response containing the access profiles assigned to the credential.</returns>
        public System.Threading.Tasks.Task<GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(string CredentialToken, System.Threading.CancellationToken cancellationToken = default)
        {
            // The credential token is wrapped in a request unchanged.
            return GetCredentialAccessProfilesAsync(new GetCredentialAccessProfilesRequest(CredentialToken), cancellationToken);
        }

        /// <summary>
        /// 3.5.2
        /// </summary>
        /// <remarks>
        /// This operation sets credential access profiles for the credential.
        /// </remarks>
        /// <param name="request">SetCredentialAccessProfiles</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(SetCredentialAccessProfilesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // On success the reply body is empty, and failures arrive as SOAP faults.
            return InvokeAsync<SetCredentialAccessProfilesResponse>(@"http://www.onvif.org/ver10/credential/wsdl/SetCredentialAccessProfiles", @"http://www.onvif.org/ver10/credential/wsdl", "SetCredentialAccessProfiles", request, () => new SetCredentialAccessProfilesResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.5.2
        /// </summary>
        /// <remarks>
        /// This operation sets credential access profiles for the credential.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential.</param>
        /// <param name="CredentialAccessProfile">The credential access profiles to set to the credential.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(string CredentialToken, CredentialAccessProfile[] CredentialAccessProfile, System.Threading.CancellationToken cancellationToken = default)
        {
            // The profile array is sent as given. Empty or null arrays are not checked here.
            return SetCredentialAccessProfilesAsync(new SetCredentialAccessProfilesRequest(CredentialToken, CredentialAccessProfile), cancellationToken);
        }

        /// <summary>
        /// 3.5.3
        /// </summary>
        /// <remarks>
        /// This operation deletes credential access profiles from the given credential. If any of the requested access profiles don't exist for the credential, the device shall return an error.
        /// </remarks>
        /// <param name="request">DeleteCredentialAccessProfiles</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(DeleteCredentialAccessProfilesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // If any of the listed profiles is not assigned to the credential, the device rejects
            // the request with an error.
            return InvokeAsync<DeleteCredentialAccessProfilesResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialAccessProfiles", @"http://www.onvif.org/ver10/credential/wsdl", "DeleteCredentialAccessProfiles", request, () => new DeleteCredentialAccessProfilesResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.5.3
        /// </summary>
        /// <remarks>
        /// This operation deletes credential access profiles from the given credential. If any of the requested access profiles don't exist for the credential, the device shall return an error.
        /// </remarks>
        /// <param name="CredentialToken">The token of the credential to remove the access profiles from.</param>
        /// <param name="AccessProfileToken">The list of access profiles to remove from the credential.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(string CredentialToken, string[] AccessProfileToken, System.Threading.CancellationToken cancellationToken = default)
        {
            // Access profile tokens are sent in the order given, without removing duplicates.
            return DeleteCredentialAccessProfilesAsync(new DeleteCredentialAccessProfilesRequest(CredentialToken, AccessProfileToken), cancellationToken);
        }

        /// <summary>
        /// 3.6.1
        /// </summary>
        /// <remarks>
        /// This operation returns all entries in the whitelist that match the search criteria. Use the limit parameter to specify the maximum number of entries to return in the response. Use the StartReference parameter to indicate a point at which to start in a list of multiple entries. A client can use this parameter to return a large list of entries in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and empty list of entries. Calling the method with no limit nor start reference shall list all blacklist entries.
        /// </remarks>
        /// <param name="request">GetWhitelist</param>
        /// <returns>The information requested by the client.</returns>
        public System.Threading.Tasks.Task<GetWhitelistResponse> GetWhitelistAsync(GetWhitelistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This call returns one page of whitelist entries that match the criteria. Paging ends
            // when the device returns a StartReference together with no entries.
            return InvokeAsync<GetWhitelistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetWhitelist", @"http://www.onvif.org/ver10/credential/wsdl", "GetWhitelist", request, () => new GetWhitelistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.6.1
        /// </summary>
        /// <remarks>
        /// This operation returns all entries in the whitelist that match the search criteria. Use the limit parameter to specify the maximum number of entries to return in the response. Use the StartReference parameter to indicate a point at which to start in a list of multiple entries. A client can use this parameter to return a large list of entries in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and empty list of entries. Calling the method with no limit nor start reference shall list all blacklist entries.
        /// </remarks>
        /// <param name="Limit">An indicator that informs the device how many items to return. If the total number of items in the device is larger than Limit then the response contains the number of items specified in Limit.</param>
        /// <param name="StartReference">The start reference of the item from which on the next items are returned. The ordering of items is vendor specific.</param>
        /// <param name="IdentifierType">The identifier type of the credential identifier.</param>
        /// <param name="FormatType">The format type of the credential identifier.</param>
        /// <param name="Value">The value of the credential identifier.</param>
        /// <param name="Any">Extension point for vendor-specific extended search criteria. For example the search criteria could include the full name of the credential holder. The method returns only credentials that match all the search criteria.</param>
        /// <returns>The information requested by the client.</returns>
        public System.Threading.Tasks.Task<GetWhitelistResponse> GetWhitelistAsync(int Limit, string StartReference, string IdentifierType, string FormatType, byte[] Value, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // All the search criteria are combined into one request, and the device returns only
            // entries that match all of them. Limit 0 is sent as 0.
            return GetWhitelistAsync(new GetWhitelistRequest(Limit, StartReference, IdentifierType, FormatType, Value, Any), cancellationToken);
        }

        /// <summary>
        /// 3.6.2
        /// </summary>
        /// <remarks>
        /// This operation adds an entry to the whitelist.
        /// </remarks>
        /// <param name="request">AddToWhitelist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<AddToWhitelistResponse> AddToWhitelistAsync(AddToWhitelistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // On success the reply body is empty, and failures arrive as SOAP faults.
            return InvokeAsync<AddToWhitelistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/AddToWhitelist", @"http://www.onvif.org/ver10/credential/wsdl", "AddToWhitelist", request, () => new AddToWhitelistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.6.2
        /// </summary>
        /// <remarks>
        /// This operation adds an entry to the whitelist.
        /// </remarks>
        /// <param name="Identifier">The identifier of the credential to add to the whitelist.</param>
        /// <param name="Any">Extension point to contain vendor-specific blob to send. This parameter MUST be empty to if the device does not support any vendor specific formatting requests.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<AddToWhitelistResponse> AddToWhitelistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // The vendor extension elements in Any are expected to be empty for devices that
            // support no vendor-specific requests.
            return AddToWhitelistAsync(new AddToWhitelistRequest(Identifier, Any), cancellationToken);
        }

        /// <summary>
        /// 3.6.3
        /// </summary>
        /// <remarks>
        /// This operation removes an entry from the whitelist.
        /// </remarks>
        /// <param name="request">RemoveFromWhitelist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<RemoveFromWhitelistResponse> RemoveFromWhitelistAsync(RemoveFromWhitelistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This operation uses the same request shape as AddToWhitelist but a different action
            // and element name.
            return InvokeAsync<RemoveFromWhitelistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/RemoveFromWhitelist", @"http://www.onvif.org/ver10/credential/wsdl", "RemoveFromWhitelist", request, () => new RemoveFromWhitelistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.6.3
        /// </summary>
        /// <remarks>
        /// This operation removes an entry from the whitelist.
        /// </remarks>
        /// <param name="Identifier">The identifier of the credential to remove from the whitelist.</param>
        /// <param name="Any">Extension point to contain vendor-specific blob to send. This parameter MUST be empty to if the device does not support any vendor specific formatting requests.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<RemoveFromWhitelistResponse> RemoveFromWhitelistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // The identifiers and the extension elements are passed through as given.
            return RemoveFromWhitelistAsync(new RemoveFromWhitelistRequest(Identifier, Any), cancellationToken);
        }

        /// <summary>
        /// 3.6.4
        /// </summary>
        /// <remarks>
        /// This operation deletes the whitelist. After executing this method, the whitelist SHALL be empty.
        /// </remarks>
        /// <param name="request">DeleteWhitelist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteWhitelistResponse> DeleteWhitelistAsync(DeleteWhitelistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // After this operation succeeds, the whitelist on the device is empty.
            return InvokeAsync<DeleteWhitelistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DeleteWhitelist", @"http://www.onvif.org/ver10/credential/wsdl", "DeleteWhitelist", request, () => new DeleteWhitelistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.6.4
        /// </summary>
        /// <remarks>
        /// This operation deletes the whitelist. After executing this method, the whitelist SHALL be empty.
        /// </remarks>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteWhitelistResponse> DeleteWhitelistAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // The request carries no parameters, so the whole list is cleared and no filter can be
            // applied.
            return DeleteWhitelistAsync(new DeleteWhitelistRequest(), cancellationToken);
        }

        /// <summary>
        /// 3.7.1
        /// </summary>
        /// <remarks>
        /// This operation returns all entries in the blacklist that match the search criteria. Use the limit parameter to specify the maximum number of entries to return in the response. Use the StartReference parameter to indicate a point at which to start in a list of multiple entries. A client can use this parameter to return a large list of entries in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and empty list of entries. Calling the method with no limit nor start reference shall list all blacklist entries.
        /// </remarks>
        /// <param name="request">GetBlacklist</param>
        /// <returns>The information requested by the client.</returns>
        public System.Threading.Tasks.Task<GetBlacklistResponse> GetBlacklistAsync(GetBlacklistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This call returns one page of blacklist entries that match the criteria. Paging ends
            // when the device returns a StartReference together with no entries.
            return InvokeAsync<GetBlacklistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/GetBlacklist", @"http://www.onvif.org/ver10/credential/wsdl", "GetBlacklist", request, () => new GetBlacklistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.7.1
        /// </summary>
        /// <remarks>
        /// This operation returns all entries in the blacklist that match the search criteria. Use the limit parameter to specify the maximum number of entries to return in the response. Use the StartReference parameter to indicate a point at which to start in a list of multiple entries. A client can use this parameter to return a large list of entries in small groups. A client should repeat this operation until the device returns a non-empty list of StartReference and empty list of entries. Calling the method with no limit nor start reference shall list all blacklist entries.
        /// </remarks>
        /// <param name="Limit">An indicator that informs the device how many items to return. If the total number of items in the device is larger than Limit then the response contains the number of items specified in Limit.</param>
        /// <param name="StartReference">The start reference of the item from which on the next items are returned. The ordering of items is vendor specific.</param>
        /// <param name="IdentifierType">The identifier type of the credential identifier.</param>
        /// <param name="FormatType">The format type of the credential identifier.</param>
        /// <param name="Value">The value of the credential identifier.</param>
        /// <param name="Any">Extension point for vendor-specific extended search criteria. For example the search criteria could include the full name of the credential holder. The method returns only credentials that match all the search criteria.</param>
        /// <returns>The information requested by the client.</returns>
        public System.Threading.Tasks.Task<GetBlacklistResponse> GetBlacklistAsync(int Limit, string StartReference, string IdentifierType, string FormatType, byte[] Value, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // All the search criteria go into one request, and the device returns only entries
            // that match all of them.
            return GetBlacklistAsync(new GetBlacklistRequest(Limit, StartReference, IdentifierType, FormatType, Value, Any), cancellationToken);
        }

        /// <summary>
        /// 3.7.2
        /// </summary>
        /// <remarks>
        /// This operation adds an entry to the blacklist.
        /// </remarks>
        /// <param name="request">AddToBlacklist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<AddToBlacklistResponse> AddToBlacklistAsync(AddToBlacklistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // On success the reply body is empty, and failures arrive as SOAP faults.
            return InvokeAsync<AddToBlacklistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/AddToBlacklist", @"http://www.onvif.org/ver10/credential/wsdl", "AddToBlacklist", request, () => new AddToBlacklistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.7.2
        /// </summary>
        /// <remarks>
        /// This operation adds an entry to the blacklist.
        /// </remarks>
        /// <param name="Identifier">The identifier of the credential to add to the blacklist.</param>
        /// <param name="Any">Extension point to contain vendor-specific blob to send. This parameter MUST be empty to if the device does not support any vendor specific formatting requests.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<AddToBlacklistResponse> AddToBlacklistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // The vendor extension elements are expected to be empty when the device supports
            // none.
            return AddToBlacklistAsync(new AddToBlacklistRequest(Identifier, Any), cancellationToken);
        }

        /// <summary>
        /// 3.7.3
        /// </summary>
        /// <remarks>
        /// This operation removes an entry from the blacklist.
        /// </remarks>
        /// <param name="request">RemoveFromBlacklist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<RemoveFromBlacklistResponse> RemoveFromBlacklistAsync(RemoveFromBlacklistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // This operation mirrors AddToBlacklist, using a different action and element name.
            return InvokeAsync<RemoveFromBlacklistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/RemoveFromBlacklist", @"http://www.onvif.org/ver10/credential/wsdl", "RemoveFromBlacklist", request, () => new RemoveFromBlacklistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.7.3
        /// </summary>
        /// <remarks>
        /// This operation removes an entry from the blacklist.
        /// </remarks>
        /// <param name="Identifier">The identifier of the credential to remove from the blacklist.</param>
        /// <param name="Any">Extension point to contain vendor-specific blob to send. This parameter MUST be empty to if the device does not support any vendor specific formatting requests.</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<RemoveFromBlacklistResponse> RemoveFromBlacklistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default)
        {
            // The identifiers and the extension elements are passed through as given.
            return RemoveFromBlacklistAsync(new RemoveFromBlacklistRequest(Identifier, Any), cancellationToken);
        }

        /// <summary>
        /// 3.7.4
        /// </summary>
        /// <remarks>
        /// This operation deletes the blacklist. After executing this method, the blacklist SHALL be empty.
        /// </remarks>
        /// <param name="request">DeleteBlacklist</param>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteBlacklistResponse> DeleteBlacklistAsync(DeleteBlacklistRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            // After this operation succeeds, the blacklist on the device is empty.
            return InvokeAsync<DeleteBlacklistResponse>(@"http://www.onvif.org/ver10/credential/wsdl/DeleteBlacklist", @"http://www.onvif.org/ver10/credential/wsdl", "DeleteBlacklist", request, () => new DeleteBlacklistResponse(), cancellationToken);
        }

        /// <summary>
        /// 3.7.4
        /// </summary>
        /// <remarks>
        /// This operation deletes the blacklist. After executing this method, the blacklist SHALL be empty.
        /// </remarks>
        /// <returns>A response indicating a successful operation. In addition to an empty response message a SOAP 1.2 fault message will be returned to indicate that an operation was not successful.</returns>
        public System.Threading.Tasks.Task<DeleteBlacklistResponse> DeleteBlacklistAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // The request carries no parameters, so the entire blacklist is cleared.
            return DeleteBlacklistAsync(new DeleteBlacklistRequest(), cancellationToken);
        }
    }
}
