/*
 * Declares the client contract for the ONVIF credential service and the SOAP action URIs that name
 * its operations. The interface lists twenty-eight operations, each as a pair of asynchronous
 * overloads: one takes a request object and one takes individual parameters, both with an optional
 * CancellationToken. They cover capabilities and format types, credential lookup and lists,
 * create, set, modify and delete, state changes, identifiers, access profiles, and whitelist and
 * blacklist upkeep. SoapActions holds one URI per operation in the interface's order. Each URI is
 * built from the namespace in Ns, a slash and the operation name.
 */
using SharpOnvifCommon;

using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Credential;

/// <summary>
/// Internal namespace constant for this service. The SoapActions strings repeat it literally rather
/// than referencing it, so a change must be made in both places.
/// </summary>
internal static class Ns
{
    /// <summary>
    /// Example: this value followed by "/GetWhitelist" is exactly SoapActions.GetWhitelist.
    /// </summary>
    public const string Ver10Credential = "http://www.onvif.org/ver10/credential/wsdl";
}

/// <summary>
/// Client interface for Credential.
/// </summary>
public interface CredentialPort
{
    /// <summary>
    /// Request-object form. Because request has no default, a call with no arguments resolves to
    /// the parameterless overload below instead.
    /// </summary>
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
    Task<GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(GetSupportedFormatTypesRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes one CredentialIdentifierTypeName string rather than an array, unlike the token lookups
    /// that follow.
    /// </summary>
    Task<GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(string CredentialIdentifierTypeName, CancellationToken cancellationToken = default);
    Task<GetCredentialInfoResponse> GetCredentialInfoAsync(GetCredentialInfoRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Token is an array, so one call can name several credentials; the interface sets no bound on
    /// its length and does not rule out null.
    /// </summary>
    Task<GetCredentialInfoResponse> GetCredentialInfoAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(GetCredentialInfoListRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Both Limit and StartReference are required in this form. Limit is a non-nullable int, while
    /// StartReference is a string and can be passed as null at the call site.
    /// </summary>
    Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<GetCredentialsResponse> GetCredentialsAsync(GetCredentialsRequest request, CancellationToken cancellationToken = default);
    Task<GetCredentialsResponse> GetCredentialsAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetCredentialListResponse> GetCredentialListAsync(GetCredentialListRequest request, CancellationToken cancellationToken = default);
    Task<GetCredentialListResponse> GetCredentialListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<CreateCredentialResponse> CreateCredentialAsync(CreateCredentialRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Unlike CreateAuthenticationProfileAsync, creation here takes two values: an OnvifCredential
    /// and a CredentialState.
    /// </summary>
    Task<CreateCredentialResponse> CreateCredentialAsync(OnvifCredential Credential, CredentialState State, CancellationToken cancellationToken = default);
    Task<SetCredentialResponse> SetCredentialAsync(SetCredentialRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set takes a CredentialData instead of an OnvifCredential, so its shape differs from create
    /// and from modify, which takes the OnvifCredential alone.
    /// </summary>
    Task<SetCredentialResponse> SetCredentialAsync(CredentialData CredentialData, CancellationToken cancellationToken = default);
    Task<ModifyCredentialResponse> ModifyCredentialAsync(ModifyCredentialRequest request, CancellationToken cancellationToken = default);
    Task<ModifyCredentialResponse> ModifyCredentialAsync(OnvifCredential Credential, CancellationToken cancellationToken = default);
    Task<DeleteCredentialResponse> DeleteCredentialAsync(DeleteCredentialRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Delete, state lookup, enable and disable each name the credential by a single Token string.
    /// </summary>
    Task<DeleteCredentialResponse> DeleteCredentialAsync(string Token, CancellationToken cancellationToken = default);
    Task<GetCredentialStateResponse> GetCredentialStateAsync(GetCredentialStateRequest request, CancellationToken cancellationToken = default);
    Task<GetCredentialStateResponse> GetCredentialStateAsync(string Token, CancellationToken cancellationToken = default);
    Task<EnableCredentialResponse> EnableCredentialAsync(EnableCredentialRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Enable and disable take the same pair, a Token and a Reason string; neither has a default,
    /// so this form needs both.
    /// </summary>
    Task<EnableCredentialResponse> EnableCredentialAsync(string Token, string Reason, CancellationToken cancellationToken = default);
    Task<DisableCredentialResponse> DisableCredentialAsync(DisableCredentialRequest request, CancellationToken cancellationToken = default);
    Task<DisableCredentialResponse> DisableCredentialAsync(string Token, string Reason, CancellationToken cancellationToken = default);
    Task<ResetAntipassbackViolationResponse> ResetAntipassbackViolationAsync(ResetAntipassbackViolationRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// From here on the single credential is named CredentialToken rather than Token, for the
    /// antipassback reset, identifier and access profile calls.
    /// </summary>
    Task<ResetAntipassbackViolationResponse> ResetAntipassbackViolationAsync(string CredentialToken, CancellationToken cancellationToken = default);
    Task<GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(GetCredentialIdentifiersRequest request, CancellationToken cancellationToken = default);
    Task<GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(string CredentialToken, CancellationToken cancellationToken = default);
    Task<SetCredentialIdentifierResponse> SetCredentialIdentifierAsync(SetCredentialIdentifierRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set takes one CredentialIdentifier object per call, whereas delete takes a
    /// CredentialIdentifierTypeName string instead of the identifier object.
    /// </summary>
    Task<SetCredentialIdentifierResponse> SetCredentialIdentifierAsync(string CredentialToken, CredentialIdentifier CredentialIdentifier, CancellationToken cancellationToken = default);
    Task<DeleteCredentialIdentifierResponse> DeleteCredentialIdentifierAsync(DeleteCredentialIdentifierRequest request, CancellationToken cancellationToken = default);
    Task<DeleteCredentialIdentifierResponse> DeleteCredentialIdentifierAsync(string CredentialToken, string CredentialIdentifierTypeName, CancellationToken cancellationToken = default);
    Task<GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(GetCredentialAccessProfilesRequest request, CancellationToken cancellationToken = default);
    Task<GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(string CredentialToken, CancellationToken cancellationToken = default);
    Task<SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(SetCredentialAccessProfilesRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set takes an array of CredentialAccessProfile objects and delete an array of
    /// AccessProfileToken strings, so both can touch several access profiles in one call.
    /// </summary>
    Task<SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(string CredentialToken, CredentialAccessProfile[] CredentialAccessProfile, CancellationToken cancellationToken = default);
    Task<DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(DeleteCredentialAccessProfilesRequest request, CancellationToken cancellationToken = default);
    Task<DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(string CredentialToken, string[] AccessProfileToken, CancellationToken cancellationToken = default);
    Task<GetWhitelistResponse> GetWhitelistAsync(GetWhitelistRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Besides the token, this form takes six values, all positional with no defaults: Limit,
    /// StartReference, IdentifierType, FormatType, the raw Value bytes and an Any array of
    /// XmlElement. The reference-typed ones can be passed as null at the call site.
    /// </summary>
    Task<GetWhitelistResponse> GetWhitelistAsync(int Limit, string StartReference, string IdentifierType, string FormatType, byte[] Value, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<AddToWhitelistResponse> AddToWhitelistAsync(AddToWhitelistRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Add and remove take an array of CredentialIdentifierItem plus the same Any array, so several
    /// identifiers fit in one call. The interface sets no bound or null rule on either array.
    /// </summary>
    Task<AddToWhitelistResponse> AddToWhitelistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<RemoveFromWhitelistResponse> RemoveFromWhitelistAsync(RemoveFromWhitelistRequest request, CancellationToken cancellationToken = default);
    Task<RemoveFromWhitelistResponse> RemoveFromWhitelistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<DeleteWhitelistResponse> DeleteWhitelistAsync(DeleteWhitelistRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// With no arguments this overload is the one chosen, because the request form has no default
    /// for request. The token defaults to CancellationToken.None, which never signals cancellation.
    /// </summary>
    Task<DeleteWhitelistResponse> DeleteWhitelistAsync(CancellationToken cancellationToken = default);
    Task<GetBlacklistResponse> GetBlacklistAsync(GetBlacklistRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// The blacklist methods mirror the whitelist set one for one, with identical parameter lists
    /// for get, add, remove and delete.
    /// </summary>
    Task<GetBlacklistResponse> GetBlacklistAsync(int Limit, string StartReference, string IdentifierType, string FormatType, byte[] Value, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<AddToBlacklistResponse> AddToBlacklistAsync(AddToBlacklistRequest request, CancellationToken cancellationToken = default);
    Task<AddToBlacklistResponse> AddToBlacklistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<RemoveFromBlacklistResponse> RemoveFromBlacklistAsync(RemoveFromBlacklistRequest request, CancellationToken cancellationToken = default);
    Task<RemoveFromBlacklistResponse> RemoveFromBlacklistAsync(CredentialIdentifierItem[] Identifier, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    Task<DeleteBlacklistResponse> DeleteBlacklistAsync(DeleteBlacklistRequest request, CancellationToken cancellationToken = default);
    Task<DeleteBlacklistResponse> DeleteBlacklistAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// C# copies public const values into calling assemblies at compile time, so an edit here reaches
/// them only after they are rebuilt. Importing this namespace together with the authentication
/// behavior one makes the bare name SoapActions ambiguous.
/// </summary>
public static class SoapActions
{
    /// <summary>
    /// Every value is Ns.Ver10Credential, a slash and the operation name. The entries follow the
    /// interface's order, one per overload pair.
    /// </summary>
    public const string GetServiceCapabilities = "http://www.onvif.org/ver10/credential/wsdl/GetServiceCapabilities";
    public const string GetSupportedFormatTypes = "http://www.onvif.org/ver10/credential/wsdl/GetSupportedFormatTypes";
    public const string GetCredentialInfo = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfo";
    public const string GetCredentialInfoList = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfoList";
    public const string GetCredentials = "http://www.onvif.org/ver10/credential/wsdl/GetCredentials";
    public const string GetCredentialList = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialList";
    public const string CreateCredential = "http://www.onvif.org/ver10/credential/wsdl/CreateCredential";
    public const string SetCredential = "http://www.onvif.org/ver10/credential/wsdl/SetCredential";
    public const string ModifyCredential = "http://www.onvif.org/ver10/credential/wsdl/ModifyCredential";
    public const string DeleteCredential = "http://www.onvif.org/ver10/credential/wsdl/DeleteCredential";
    public const string GetCredentialState = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialState";
    public const string EnableCredential = "http://www.onvif.org/ver10/credential/wsdl/EnableCredential";
    public const string DisableCredential = "http://www.onvif.org/ver10/credential/wsdl/DisableCredential";
    public const string ResetAntipassbackViolation = "http://www.onvif.org/ver10/credential/wsdl/ResetAntipassbackViolation";
    public const string GetCredentialIdentifiers = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialIdentifiers";
    public const string SetCredentialIdentifier = "http://www.onvif.org/ver10/credential/wsdl/SetCredentialIdentifier";
    public const string DeleteCredentialIdentifier = "http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialIdentifier";
    public const string GetCredentialAccessProfiles = "http://www.onvif.org/ver10/credential/wsdl/GetCredentialAccessProfiles";
    public const string SetCredentialAccessProfiles = "http://www.onvif.org/ver10/credential/wsdl/SetCredentialAccessProfiles";
    public const string DeleteCredentialAccessProfiles = "http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialAccessProfiles";
    public const string GetWhitelist = "http://www.onvif.org/ver10/credential/wsdl/GetWhitelist";
    public const string AddToWhitelist = "http://www.onvif.org/ver10/credential/wsdl/AddToWhitelist";
    public const string RemoveFromWhitelist = "http://www.onvif.org/ver10/credential/wsdl/RemoveFromWhitelist";
    public const string DeleteWhitelist = "http://www.onvif.org/ver10/credential/wsdl/DeleteWhitelist";
    public const string GetBlacklist = "http://www.onvif.org/ver10/credential/wsdl/GetBlacklist";
    public const string AddToBlacklist = "http://www.onvif.org/ver10/credential/wsdl/AddToBlacklist";
    public const string RemoveFromBlacklist = "http://www.onvif.org/ver10/credential/wsdl/RemoveFromBlacklist";
    /// <summary>
    /// Last of the twenty-eight entries, matching the final DeleteBlacklistAsync pair.
    /// </summary>
    public const string DeleteBlacklist = "http://www.onvif.org/ver10/credential/wsdl/DeleteBlacklist";
}
