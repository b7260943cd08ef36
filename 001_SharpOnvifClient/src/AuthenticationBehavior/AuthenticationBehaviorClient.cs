/*
 * Declares the client contract for the ONVIF authentication behavior service and the SOAP action
 * URIs that name its operations. The interface lists seventeen operations, each as a pair of
 * asynchronous overloads: one takes a request object and one takes individual parameters. Both
 * forms accept an optional CancellationToken and return a task of the matching response type.
 * SoapActions holds one URI per operation, in the same order as the interface. Each URI is the
 * namespace string in Ns followed by a slash and the operation name.
 */
using SharpOnvifCommon;

using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SharpOnvifClient.AuthenticationBehavior;

/// <summary>
/// Internal, so visible only inside this assembly. The SoapActions strings repeat this value
/// literally instead of referencing it, so the two must be edited together.
/// </summary>
internal static class Ns
{
    /// <summary>
    /// Example: this value followed by "/GetSecurityLevels" is exactly
    /// SoapActions.GetSecurityLevels.
    /// </summary>
    public const string Ver10Authenticationbehavior = "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
}

/// <summary>
/// Client interface for Authenticationbehavior.
/// </summary>
public interface AuthenticationBehaviorPort
{
    /// <summary>
    /// Request-object form. Because request has no default, a call with no arguments cannot bind
    /// here and resolves to the overload below.
    /// </summary>
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// The cancellationToken defaults to CancellationToken.None, which never signals cancellation,
    /// so omitting it gives a call the caller cannot cancel.
    /// </summary>
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Token is an array, so one call can name several items; the interface sets no bound on its
    /// length and does not rule out null.
    /// </summary>
    Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Neither Limit nor StartReference has a default, so callers of this form must pass both;
    /// StartReference is a string and can be passed as null at the call site, while the int Limit
    /// cannot.
    /// </summary>
    Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(GetAuthenticationProfilesRequest request, CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request, CancellationToken cancellationToken = default);
    Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<CreateAuthenticationProfileResponse> CreateAuthenticationProfileAsync(CreateAuthenticationProfileRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Create, set and modify all take one whole AuthenticationProfile, so they share a parameter
    /// shape and differ only in the method and its same-named SoapActions entry.
    /// </summary>
    Task<CreateAuthenticationProfileResponse> CreateAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default);
    Task<SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(SetAuthenticationProfileRequest request, CancellationToken cancellationToken = default);
    Task<SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default);
    Task<ModifyAuthenticationProfileResponse> ModifyAuthenticationProfileAsync(ModifyAuthenticationProfileRequest request, CancellationToken cancellationToken = default);
    Task<ModifyAuthenticationProfileResponse> ModifyAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile, CancellationToken cancellationToken = default);
    Task<DeleteAuthenticationProfileResponse> DeleteAuthenticationProfileAsync(DeleteAuthenticationProfileRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Delete names a single Token string, unlike the get calls, which take an array.
    /// </summary>
    Task<DeleteAuthenticationProfileResponse> DeleteAuthenticationProfileAsync(string Token, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(GetSecurityLevelInfoRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// The security level methods repeat the authentication profile set in the same order and
    /// shapes: info by tokens, info list, full items by tokens, full list, then create, set, modify
    /// and delete.
    /// </summary>
    Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(GetSecurityLevelInfoListRequest request, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(GetSecurityLevelsRequest request, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(string[] Token, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(GetSecurityLevelListRequest request, CancellationToken cancellationToken = default);
    Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
    Task<CreateSecurityLevelResponse> CreateSecurityLevelAsync(CreateSecurityLevelRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Create, set and modify take one whole SecurityLevel, mirroring the AuthenticationProfile
    /// forms.
    /// </summary>
    Task<CreateSecurityLevelResponse> CreateSecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default);
    Task<SetSecurityLevelResponse> SetSecurityLevelAsync(SetSecurityLevelRequest request, CancellationToken cancellationToken = default);
    Task<SetSecurityLevelResponse> SetSecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default);
    Task<ModifySecurityLevelResponse> ModifySecurityLevelAsync(ModifySecurityLevelRequest request, CancellationToken cancellationToken = default);
    Task<ModifySecurityLevelResponse> ModifySecurityLevelAsync(SecurityLevel SecurityLevel, CancellationToken cancellationToken = default);
    Task<DeleteSecurityLevelResponse> DeleteSecurityLevelAsync(DeleteSecurityLevelRequest request, CancellationToken cancellationToken = default);
    Task<DeleteSecurityLevelResponse> DeleteSecurityLevelAsync(string Token, CancellationToken cancellationToken = default);
}

/// <summary>
/// C# copies public const values into each calling assembly at compile time, so other assemblies
/// see an edit here only after they are rebuilt. Code that imports both this namespace and the
/// credential one must qualify this class name.
/// </summary>
public static class SoapActions
{
    public const string GetServiceCapabilities = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities";
    public const string GetAuthenticationProfileInfo = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo";
    public const string GetAuthenticationProfileInfoList = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList";
    public const string GetAuthenticationProfiles = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles";
    public const string GetAuthenticationProfileList = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList";
    public const string CreateAuthenticationProfile = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile";
    public const string SetAuthenticationProfile = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile";
    public const string ModifyAuthenticationProfile = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile";
    public const string DeleteAuthenticationProfile = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile";
    public const string GetSecurityLevelInfo = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo";
    public const string GetSecurityLevelInfoList = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList";
    public const string GetSecurityLevels = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels";
    public const string GetSecurityLevelList = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList";
    public const string CreateSecurityLevel = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel";
    public const string SetSecurityLevel = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel";
    public const string ModifySecurityLevel = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel";
    /// <summary>
    /// Last of the seventeen entries, one per overload pair in the interface.
    /// </summary>
    public const string DeleteSecurityLevel = "http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel";
}
