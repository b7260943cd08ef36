/*
 * Declares the client-side contract for the ONVIF Media2 service: a table of action URI strings
 * and an asynchronous interface with one pair of overloads per operation. Each string in
 * SoapActions is the ver20 media namespace held in Ns.Ver20Media, then a slash, then the operation
 * name. In each interface pair, the first overload takes a ready-made request object and the
 * second takes individual values in its place. Both overloads return a Task of the same response
 * type and end with an optional CancellationToken. The file holds no state and no logic; how
 * requests are built and sent, and how the action strings are used, is up to implementing classes.
 */
namespace SharpOnvifClient.Media2;

using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;

public static class SoapActions
{
    /// <summary>
    /// Each constant is named after an interface operation without its Async suffix, so
    /// GetServiceCapabilities pairs with GetServiceCapabilitiesAsync. Keep the constant and the
    /// method names in step when adding or renaming an operation, since nothing in the code links
    /// them.
    /// </summary>
    public const string GetServiceCapabilities = "http://www.onvif.org/ver20/media/wsdl/GetServiceCapabilities";
    /// <summary>
    /// CreateProfile through DeleteProfile make up the profile actions. Their interface overloads
    /// take profile tokens, names and ConfigurationRef arrays rather than configuration objects.
    /// </summary>
    public const string CreateProfile = "http://www.onvif.org/ver20/media/wsdl/CreateProfile";
    public const string GetProfiles = "http://www.onvif.org/ver20/media/wsdl/GetProfiles";
    public const string AddConfiguration = "http://www.onvif.org/ver20/media/wsdl/AddConfiguration";
    public const string RemoveConfiguration = "http://www.onvif.org/ver20/media/wsdl/RemoveConfiguration";
    public const string DeleteProfile = "http://www.onvif.org/ver20/media/wsdl/DeleteProfile";
    /// <summary>
    /// The eight Get...Configurations actions from here to GetAudioDecoderConfigurations share one
    /// query shape in the interface: a ConfigurationToken string followed by a ProfileToken string.
    /// </summary>
    public const string GetVideoSourceConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurations";
    public const string GetVideoEncoderConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderConfigurations";
    public const string GetAudioSourceConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetAudioSourceConfigurations";
    public const string GetAudioEncoderConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetAudioEncoderConfigurations";
    public const string GetAnalyticsConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetAnalyticsConfigurations";
    public const string GetMetadataConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetMetadataConfigurations";
    public const string GetAudioOutputConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetAudioOutputConfigurations";
    public const string GetAudioDecoderConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetAudioDecoderConfigurations";
    /// <summary>
    /// In their flattened overloads, the seven Set...Configuration actions from here to
    /// SetAudioDecoderConfiguration each take a single configuration object and no separate token
    /// parameter.
    /// </summary>
    public const string SetVideoSourceConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetVideoSourceConfiguration";
    public const string SetVideoEncoderConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetVideoEncoderConfiguration";
    public const string SetAudioSourceConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetAudioSourceConfiguration";
    public const string SetAudioEncoderConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetAudioEncoderConfiguration";
    public const string SetMetadataConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetMetadataConfiguration";
    public const string SetAudioOutputConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetAudioOutputConfiguration";
    public const string SetAudioDecoderConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetAudioDecoderConfiguration";
    /// <summary>
    /// The seven ...ConfigurationOptions actions use the same ConfigurationToken-then-ProfileToken
    /// parameter order as the Get...Configurations actions above. No analytics entry appears among
    /// them.
    /// </summary>
    public const string GetVideoSourceConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurationOptions";
    public const string GetVideoEncoderConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderConfigurationOptions";
    public const string GetAudioSourceConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetAudioSourceConfigurationOptions";
    public const string GetAudioEncoderConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetAudioEncoderConfigurationOptions";
    public const string GetMetadataConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetMetadataConfigurationOptions";
    public const string GetAudioOutputConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetAudioOutputConfigurationOptions";
    public const string GetAudioDecoderConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetAudioDecoderConfigurationOptions";
    /// <summary>
    /// The interface overload for SetEQPreset takes an EQPreset in a parameter named Configuration,
    /// matching the parameter name used by the configuration setters.
    /// </summary>
    public const string SetEQPreset = "http://www.onvif.org/ver20/media/wsdl/SetEQPreset";
    /// <summary>
    /// In the interface, GetVideoEncoderInstances takes only a ConfigurationToken and no
    /// ProfileToken.
    /// </summary>
    public const string GetVideoEncoderInstances = "http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderInstances";
    /// <summary>
    /// GetStreamUri takes a Protocol and a ProfileToken. The three actions after it,
    /// StartMulticastStreaming, StopMulticastStreaming and SetSynchronizationPoint, take only a
    /// ProfileToken.
    /// </summary>
    public const string GetStreamUri = "http://www.onvif.org/ver20/media/wsdl/GetStreamUri";
    public const string StartMulticastStreaming = "http://www.onvif.org/ver20/media/wsdl/StartMulticastStreaming";
    public const string StopMulticastStreaming = "http://www.onvif.org/ver20/media/wsdl/StopMulticastStreaming";
    public const string SetSynchronizationPoint = "http://www.onvif.org/ver20/media/wsdl/SetSynchronizationPoint";
    /// <summary>
    /// GetSnapshotUri takes a single ProfileToken, the same shape as the multicast and
    /// synchronization actions above.
    /// </summary>
    public const string GetSnapshotUri = "http://www.onvif.org/ver20/media/wsdl/GetSnapshotUri";
    /// <summary>
    /// GetVideoSourceModes and SetVideoSourceMode are keyed by a VideoSourceToken rather than a
    /// profile or configuration token.
    /// </summary>
    public const string GetVideoSourceModes = "http://www.onvif.org/ver20/media/wsdl/GetVideoSourceModes";
    public const string SetVideoSourceMode = "http://www.onvif.org/ver20/media/wsdl/SetVideoSourceMode";
    /// <summary>
    /// The five OSD actions run from GetOSDs to DeleteOSD. In the interface, the get and options
    /// calls take tokens, and the set and create calls take an OSDConfiguration.
    /// </summary>
    public const string GetOSDs = "http://www.onvif.org/ver20/media/wsdl/GetOSDs";
    public const string GetOSDOptions = "http://www.onvif.org/ver20/media/wsdl/GetOSDOptions";
    public const string SetOSD = "http://www.onvif.org/ver20/media/wsdl/SetOSD";
    public const string CreateOSD = "http://www.onvif.org/ver20/media/wsdl/CreateOSD";
    public const string DeleteOSD = "http://www.onvif.org/ver20/media/wsdl/DeleteOSD";
    /// <summary>
    /// The five mask actions mirror the OSD group: get, options, set, create and delete. Set and
    /// create take a Mask object.
    /// </summary>
    public const string GetMasks = "http://www.onvif.org/ver20/media/wsdl/GetMasks";
    public const string GetMaskOptions = "http://www.onvif.org/ver20/media/wsdl/GetMaskOptions";
    public const string SetMask = "http://www.onvif.org/ver20/media/wsdl/SetMask";
    public const string CreateMask = "http://www.onvif.org/ver20/media/wsdl/CreateMask";
    public const string DeleteMask = "http://www.onvif.org/ver20/media/wsdl/DeleteMask";
    /// <summary>
    /// GetWebRTCConfigurations takes no values, while SetWebRTCConfigurations takes an array, so
    /// several configurations travel in one call.
    /// </summary>
    public const string GetWebRTCConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetWebRTCConfigurations";
    public const string SetWebRTCConfigurations = "http://www.onvif.org/ver20/media/wsdl/SetWebRTCConfigurations";
    /// <summary>
    /// The seven audio clip actions run from GetAudioClips to GetPlayingAudioClips. Most of them
    /// are keyed by a string named Token.
    /// </summary>
    public const string GetAudioClips = "http://www.onvif.org/ver20/media/wsdl/GetAudioClips";
    public const string AddAudioClip = "http://www.onvif.org/ver20/media/wsdl/AddAudioClip";
    public const string AddTTSAudioClip = "http://www.onvif.org/ver20/media/wsdl/AddTTSAudioClip";
    public const string SetAudioClip = "http://www.onvif.org/ver20/media/wsdl/SetAudioClip";
    public const string DeleteAudioClip = "http://www.onvif.org/ver20/media/wsdl/DeleteAudioClip";
    public const string PlayAudioClip = "http://www.onvif.org/ver20/media/wsdl/PlayAudioClip";
    public const string GetPlayingAudioClips = "http://www.onvif.org/ver20/media/wsdl/GetPlayingAudioClips";
    /// <summary>
    /// The three multicast audio decoder actions each take only a ConfigurationToken or a
    /// configuration object, never a ProfileToken.
    /// </summary>
    public const string GetMulticastAudioDecoderConfigurations = "http://www.onvif.org/ver20/media/wsdl/GetMulticastAudioDecoderConfigurations";
    public const string GetMulticastAudioDecoderConfigurationOptions = "http://www.onvif.org/ver20/media/wsdl/GetMulticastAudioDecoderConfigurationOptions";
    public const string SetMulticastAudioDecoderConfiguration = "http://www.onvif.org/ver20/media/wsdl/SetMulticastAudioDecoderConfiguration";
}

/// <summary>
/// Internal, so only code in this assembly can read it. Another class named Ns is declared in the
/// PTZ namespace, and the two do not clash because they sit in different namespaces. SoapActions
/// does not reference it, even though its literals repeat this prefix.
/// </summary>
internal static class Ns
{
    /// <summary>
    /// Has no trailing slash, so joining it to an operation name needs a "/" in between, as the
    /// SoapActions values show.
    /// </summary>
    public const string Ver20Media = "http://www.onvif.org/ver20/media/wsdl";
}

/// <summary>
/// Every operation comes as two overloads that return the same response type: one takes a request
/// object, and the other takes individual values. Nothing in this interface ties a method to a
/// SoapActions constant or says whether one overload forwards to the other; those choices rest with
/// the implementing class.
/// </summary>
public interface Media2
{
    /// <summary>
    /// default(CancellationToken) equals CancellationToken.None, so a caller that leaves out this
    /// argument gets a token that never signals cancellation. The same default is used on every
    /// method below.
    /// </summary>
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
        GetServiceCapabilitiesRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes no operation values at all. GetWebRTCConfigurationsAsync and GetPlayingAudioClipsAsync
    /// follow the same pattern, with only the optional token.
    /// </summary>
    Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<CreateProfileResponse> CreateProfileAsync(
        CreateProfileRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Name is one string and Configuration is an array. The signature accepts null or an empty
    /// array, and no check on either is expressed here.
    /// </summary>
    Task<CreateProfileResponse> CreateProfileAsync(
        string Name,
        ConfigurationRef[] Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetProfilesResponse> GetProfilesAsync(
        GetProfilesRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Type is a string array, so a single call can carry several values alongside the one Token
    /// string.
    /// </summary>
    Task<GetProfilesResponse> GetProfilesAsync(
        string Token,
        string[] Type,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<AddConfigurationResponse> AddConfigurationAsync(
        AddConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// ProfileToken and Name are both strings, so swapping them still compiles. Named arguments
    /// guard against that when the order is not obvious at the call site.
    /// </summary>
    Task<AddConfigurationResponse> AddConfigurationAsync(
        string ProfileToken,
        string Name,
        ConfigurationRef[] Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<RemoveConfigurationResponse> RemoveConfigurationAsync(
        RemoveConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Unlike AddConfigurationAsync, this overload has no Name parameter and takes only the profile
    /// token and the ConfigurationRef array.
    /// </summary>
    Task<RemoveConfigurationResponse> RemoveConfigurationAsync(
        string ProfileToken,
        ConfigurationRef[] Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteProfileResponse> DeleteProfileAsync(
        DeleteProfileRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// The parameter is called Token, not ProfileToken, so named-argument calls must use that
    /// spelling here and in GetProfilesAsync.
    /// </summary>
    Task<DeleteProfileResponse> DeleteProfileAsync(
        string Token,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(
        GetVideoSourceConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// ConfigurationToken comes before ProfileToken. Both are strings, so a call with the two
    /// swapped compiles and passes each value into the other's parameter. The same order holds for
    /// every Get...Configurations and Get...ConfigurationOptions overload in this interface that
    /// takes both tokens.
    /// </summary>
    Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(
        GetVideoEncoderConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(
        GetAudioSourceConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(
        GetAudioEncoderConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync(
        GetAnalyticsConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(
        GetMetadataConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(
        GetAudioOutputConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(
        GetAudioDecoderConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(
        SetVideoSourceConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// The type is written with its full SharpOnvifCommon.Onvif namespace, so it resolves there
    /// even if a type with the same simple name is declared in SharpOnvifClient.Media2. The other
    /// setters below do the same.
    /// </summary>
    Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(
        SharpOnvifCommon.Onvif.VideoSourceConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync(
        SetVideoEncoderConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes VideoEncoder2Configuration, not a type named VideoEncoderConfiguration.
    /// AudioEncoder2Configuration plays the same part in the audio encoder setter.
    /// </summary>
    Task<SetVideoEncoderConfigurationResponse> SetVideoEncoderConfigurationAsync(
        SharpOnvifCommon.Onvif.VideoEncoder2Configuration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(
        SetAudioSourceConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(
        SharpOnvifCommon.Onvif.AudioSourceConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync(
        SetAudioEncoderConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioEncoderConfigurationResponse> SetAudioEncoderConfigurationAsync(
        SharpOnvifCommon.Onvif.AudioEncoder2Configuration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync(
        SetMetadataConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetMetadataConfigurationResponse> SetMetadataConfigurationAsync(
        SharpOnvifCommon.Onvif.MetadataConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(
        SetAudioOutputConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(
        SharpOnvifCommon.Onvif.AudioOutputConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync(
        SetAudioDecoderConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioDecoderConfigurationResponse> SetAudioDecoderConfigurationAsync(
        SharpOnvifCommon.Onvif.AudioDecoderConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(
        GetVideoSourceConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(
        GetVideoEncoderConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(
        GetAudioSourceConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(
        GetAudioEncoderConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync(
        GetMetadataConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMetadataConfigurationOptionsResponse> GetMetadataConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(
        GetAudioOutputConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(
        GetAudioDecoderConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(
        string ConfigurationToken,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetEQPresetResponse> SetEQPresetAsync(
        SetEQPresetRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// The EQPreset argument is named Configuration, so named-argument calls use Configuration:
    /// rather than a preset-specific name.
    /// </summary>
    Task<SetEQPresetResponse> SetEQPresetAsync(
        SharpOnvifCommon.Onvif.EQPreset Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoEncoderInstancesResponse> GetVideoEncoderInstancesAsync(
        GetVideoEncoderInstancesRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Only a ConfigurationToken is taken here, unlike the Get...Configurations overloads, which
    /// also take a ProfileToken.
    /// </summary>
    Task<GetVideoEncoderInstancesResponse> GetVideoEncoderInstancesAsync(
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetStreamUriResponse> GetStreamUriAsync(
        GetStreamUriRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Protocol comes first and ProfileToken second. Both are strings, so reversing them compiles
    /// without warning.
    /// </summary>
    Task<GetStreamUriResponse> GetStreamUriAsync(
        string Protocol,
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync(
        StartMulticastStreamingRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// StartMulticastStreamingAsync, StopMulticastStreamingAsync, SetSynchronizationPointAsync and
    /// GetSnapshotUriAsync share this shape of a single ProfileToken string.
    /// </summary>
    Task<StartMulticastStreamingResponse> StartMulticastStreamingAsync(
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync(
        StopMulticastStreamingRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<StopMulticastStreamingResponse> StopMulticastStreamingAsync(
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(
        SetSynchronizationPointRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetSnapshotUriResponse> GetSnapshotUriAsync(
        GetSnapshotUriRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetSnapshotUriResponse> GetSnapshotUriAsync(
        string ProfileToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(
        GetVideoSourceModesRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Keyed by VideoSourceToken alone; the profile and configuration tokens used elsewhere play no
    /// part in this overload.
    /// </summary>
    Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(
        string VideoSourceToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync(
        SetVideoSourceModeRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// VideoSourceToken comes before VideoSourceModeToken, and both are strings, so the order has
    /// to be kept by hand.
    /// </summary>
    Task<SetVideoSourceModeResponse> SetVideoSourceModeAsync(
        string VideoSourceToken,
        string VideoSourceModeToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetOSDsResponse> GetOSDsAsync(
        GetOSDsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// OSDToken precedes ConfigurationToken, which is the opposite position from the
    /// Get...Configurations overloads, where ConfigurationToken is first. Both are strings, so a
    /// call copied from those methods still compiles with the values reversed.
    /// </summary>
    Task<GetOSDsResponse> GetOSDsAsync(
        string OSDToken,
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetOSDOptionsResponse> GetOSDOptionsAsync(
        GetOSDOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes only a ConfigurationToken. GetMaskOptionsAsync has the same shape.
    /// </summary>
    Task<GetOSDOptionsResponse> GetOSDOptionsAsync(
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetOSDResponse> SetOSDAsync(
        SetOSDRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// SetOSDAsync and CreateOSDAsync have identical parameter lists, a single OSDConfiguration
    /// named OSD, so only the method name tells the two calls apart.
    /// </summary>
    Task<SetOSDResponse> SetOSDAsync(
        SharpOnvifCommon.Onvif.OSDConfiguration OSD,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<CreateOSDResponse> CreateOSDAsync(
        CreateOSDRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<CreateOSDResponse> CreateOSDAsync(
        SharpOnvifCommon.Onvif.OSDConfiguration OSD,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteOSDResponse> DeleteOSDAsync(
        DeleteOSDRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes OSDToken, the same parameter name that GetOSDsAsync uses for its first argument.
    /// </summary>
    Task<DeleteOSDResponse> DeleteOSDAsync(
        string OSDToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMasksResponse> GetMasksAsync(
        GetMasksRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Token comes first and ConfigurationToken second, both strings. The mask token is called
    /// Token here, where the OSD methods use OSDToken.
    /// </summary>
    Task<GetMasksResponse> GetMasksAsync(
        string Token,
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMaskOptionsResponse> GetMaskOptionsAsync(
        GetMaskOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMaskOptionsResponse> GetMaskOptionsAsync(
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetMaskResponse> SetMaskAsync(
        SetMaskRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// The parameter shares its name with its type, Mask; C# allows this, and the same holds in
    /// CreateMaskAsync below.
    /// </summary>
    Task<SetMaskResponse> SetMaskAsync(
        Mask Mask,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<CreateMaskResponse> CreateMaskAsync(
        CreateMaskRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Same parameter list as SetMaskAsync, so only the method chosen decides whether the call is a
    /// set or a create.
    /// </summary>
    Task<CreateMaskResponse> CreateMaskAsync(
        Mask Mask,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteMaskResponse> DeleteMaskAsync(
        DeleteMaskRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteMaskResponse> DeleteMaskAsync(
        string Token,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetWebRTCConfigurationsResponse> GetWebRTCConfigurationsAsync(
        GetWebRTCConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetWebRTCConfigurationsResponse> GetWebRTCConfigurationsAsync(
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetWebRTCConfigurationsResponse> SetWebRTCConfigurationsAsync(
        SetWebRTCConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes an array of WebRTCConfiguration whose parameter has the same name as the element type.
    /// The signature accepts null or an empty array without any check expressed here.
    /// </summary>
    Task<SetWebRTCConfigurationsResponse> SetWebRTCConfigurationsAsync(
        WebRTCConfiguration[] WebRTCConfiguration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetAudioClipsResponse> GetAudioClipsAsync(
        GetAudioClipsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes one Token string, unlike the Get...Configurations overloads, which take two tokens.
    /// </summary>
    Task<GetAudioClipsResponse> GetAudioClipsAsync(
        string Token,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<AddAudioClipResponse> AddAudioClipAsync(
        AddAudioClipRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Token and the AudioClip object travel together. SetAudioClipAsync below has the same
    /// parameter list, so the method chosen decides between adding and setting.
    /// </summary>
    Task<AddAudioClipResponse> AddAudioClipAsync(
        string Token,
        AudioClip Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<AddTTSAudioClipResponse> AddTTSAudioClipAsync(
        AddTTSAudioClipRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Adds a third parameter, TTSAudio, after the same Token and AudioClip pair that
    /// AddAudioClipAsync takes.
    /// </summary>
    Task<AddTTSAudioClipResponse> AddTTSAudioClipAsync(
        string Token,
        AudioClip Configuration,
        TTSAudio TTSConfiguration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioClipResponse> SetAudioClipAsync(
        SetAudioClipRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetAudioClipResponse> SetAudioClipAsync(
        string Token,
        AudioClip Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteAudioClipResponse> DeleteAudioClipAsync(
        DeleteAudioClipRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<DeleteAudioClipResponse> DeleteAudioClipAsync(
        string Token,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<PlayAudioClipResponse> PlayAudioClipAsync(
        PlayAudioClipRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Play is a bool and RepeatCycles is an int, and neither has a default, so every call of this
    /// overload must give both. AudioOutputToken is an array, so several outputs can be named in
    /// one call. The int type also lets negative RepeatCycles values through the signature.
    /// </summary>
    Task<PlayAudioClipResponse> PlayAudioClipAsync(
        string Token,
        string[] AudioOutputToken,
        bool Play,
        int RepeatCycles,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetPlayingAudioClipsResponse> GetPlayingAudioClipsAsync(
        GetPlayingAudioClipsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// No values besides the optional token, matching GetServiceCapabilitiesAsync and
    /// GetWebRTCConfigurationsAsync.
    /// </summary>
    Task<GetPlayingAudioClipsResponse> GetPlayingAudioClipsAsync(
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMulticastAudioDecoderConfigurationsResponse> GetMulticastAudioDecoderConfigurationsAsync(
        GetMulticastAudioDecoderConfigurationsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Takes only a ConfigurationToken. Unlike the other Get...Configurations overloads, there is
    /// no ProfileToken parameter.
    /// </summary>
    Task<GetMulticastAudioDecoderConfigurationsResponse> GetMulticastAudioDecoderConfigurationsAsync(
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<GetMulticastAudioDecoderConfigurationOptionsResponse> GetMulticastAudioDecoderConfigurationOptionsAsync(
        GetMulticastAudioDecoderConfigurationOptionsRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// Same single-token shape as GetMulticastAudioDecoderConfigurationsAsync above.
    /// </summary>
    Task<GetMulticastAudioDecoderConfigurationOptionsResponse> GetMulticastAudioDecoderConfigurationOptionsAsync(
        string ConfigurationToken,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    Task<SetMulticastAudioDecoderConfigurationResponse> SetMulticastAudioDecoderConfigurationAsync(
        SetMulticastAudioDecoderConfigurationRequest request,
        CancellationToken cancellationToken = default(CancellationToken)
    );

    /// <summary>
    /// The configuration type is written with its full SharpOnvifCommon.Onvif namespace, like the
    /// other setters in this interface.
    /// </summary>
    Task<SetMulticastAudioDecoderConfigurationResponse> SetMulticastAudioDecoderConfigurationAsync(
        SharpOnvifCommon.Onvif.MulticastAudioDecoderConfiguration Configuration,
        CancellationToken cancellationToken = default(CancellationToken)
    );
}
