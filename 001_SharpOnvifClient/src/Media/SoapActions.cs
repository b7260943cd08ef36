namespace SharpOnvifClient.Media;

/// <summary>
/// SOAP action URIs for the Media service operations.
/// </summary>
public static class SoapActions
{
    /// <summary>Returns the capabilities of the Media service.</summary>
    public const string GetServiceCapabilities = "http://www.onvif.org/ver10/media/wsdl/GetServiceCapabilities";

    /// <summary>Enumerates the video sources available on the device.</summary>
    public const string GetVideoSources = "http://www.onvif.org/ver10/media/wsdl/GetVideoSources";

    /// <summary>Enumerates the audio sources available on the device.</summary>
    public const string GetAudioSources = "http://www.onvif.org/ver10/media/wsdl/GetAudioSources";

    /// <summary>Enumerates the audio outputs available on the device.</summary>
    public const string GetAudioOutputs = "http://www.onvif.org/ver10/media/wsdl/GetAudioOutputs";

    /// <summary>Creates a new media profile.</summary>
    public const string CreateProfile = "http://www.onvif.org/ver10/media/wsdl/CreateProfile";

    /// <summary>Retrieves a specific profile.</summary>
    public const string GetProfile = "http://www.onvif.org/ver10/media/wsdl/GetProfile";

    /// <summary>Retrieves all media profiles on the device.</summary>
    public const string GetProfiles = "http://www.onvif.org/ver10/media/wsdl/GetProfiles";

    /// <summary>Adds a video encoder configuration to a profile.</summary>
    public const string AddVideoEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddVideoEncoderConfiguration";

    /// <summary>Removes a video encoder configuration from a profile.</summary>
    public const string RemoveVideoEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveVideoEncoderConfiguration";

    /// <summary>Adds a video source configuration to a profile.</summary>
    public const string AddVideoSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddVideoSourceConfiguration";

    /// <summary>Removes a video source configuration from a profile.</summary>
    public const string RemoveVideoSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveVideoSourceConfiguration";

    /// <summary>Adds an audio encoder configuration to a profile.</summary>
    public const string AddAudioEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddAudioEncoderConfiguration";

    /// <summary>Removes an audio encoder configuration from a profile.</summary>
    public const string RemoveAudioEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveAudioEncoderConfiguration";

    /// <summary>Adds an audio source configuration to a profile.</summary>
    public const string AddAudioSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddAudioSourceConfiguration";

    /// <summary>Removes an audio source configuration from a profile.</summary>
    public const string RemoveAudioSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveAudioSourceConfiguration";

    /// <summary>Adds a PTZ configuration to a profile.</summary>
    public const string AddPTZConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddPTZConfiguration";

    /// <summary>Removes a PTZ configuration from a profile.</summary>
    public const string RemovePTZConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemovePTZConfiguration";

    /// <summary>Adds a video analytics configuration to a profile.</summary>
    public const string AddVideoAnalyticsConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddVideoAnalyticsConfiguration";

    /// <summary>Removes a video analytics configuration from a profile.</summary>
    public const string RemoveVideoAnalyticsConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveVideoAnalyticsConfiguration";

    /// <summary>Adds a metadata configuration to a profile.</summary>
    public const string AddMetadataConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddMetadataConfiguration";

    /// <summary>Removes a metadata configuration from a profile.</summary>
    public const string RemoveMetadataConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveMetadataConfiguration";

    /// <summary>Adds an audio output configuration to a profile.</summary>
    public const string AddAudioOutputConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddAudioOutputConfiguration";

    /// <summary>Removes an audio output configuration from a profile.</summary>
    public const string RemoveAudioOutputConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveAudioOutputConfiguration";

    /// <summary>Adds an audio decoder configuration to a profile.</summary>
    public const string AddAudioDecoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/AddAudioDecoderConfiguration";

    /// <summary>Removes an audio decoder configuration from a profile.</summary>
    public const string RemoveAudioDecoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/RemoveAudioDecoderConfiguration";

    /// <summary>Deletes a media profile.</summary>
    public const string DeleteProfile = "http://www.onvif.org/ver10/media/wsdl/DeleteProfile";

    /// <summary>Retrieves video source configurations.</summary>
    public const string GetVideoSourceConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfigurations";

    /// <summary>Retrieves video encoder configurations.</summary>
    public const string GetVideoEncoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfigurations";

    /// <summary>Retrieves audio source configurations.</summary>
    public const string GetAudioSourceConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfigurations";

    /// <summary>Retrieves audio encoder configurations.</summary>
    public const string GetAudioEncoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfigurations";

    /// <summary>Retrieves video analytics configurations.</summary>
    public const string GetVideoAnalyticsConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetVideoAnalyticsConfigurations";

    /// <summary>Retrieves metadata configurations.</summary>
    public const string GetMetadataConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetMetadataConfigurations";

    /// <summary>Retrieves audio output configurations.</summary>
    public const string GetAudioOutputConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfigurations";

    /// <summary>Retrieves audio decoder configurations.</summary>
    public const string GetAudioDecoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfigurations";

    /// <summary>Retrieves a specific video source configuration.</summary>
    public const string GetVideoSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfiguration";

    /// <summary>Retrieves a specific video encoder configuration.</summary>
    public const string GetVideoEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfiguration";

    /// <summary>Retrieves a specific audio source configuration.</summary>
    public const string GetAudioSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfiguration";

    /// <summary>Retrieves a specific audio encoder configuration.</summary>
    public const string GetAudioEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfiguration";

    /// <summary>Retrieves a specific video analytics configuration.</summary>
    public const string GetVideoAnalyticsConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetVideoAnalyticsConfiguration";

    /// <summary>Retrieves a specific metadata configuration.</summary>
    public const string GetMetadataConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetMetadataConfiguration";

    /// <summary>Retrieves a specific audio output configuration.</summary>
    public const string GetAudioOutputConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfiguration";

    /// <summary>Retrieves a specific audio decoder configuration.</summary>
    public const string GetAudioDecoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfiguration";

    /// <summary>Retrieves video encoder configurations compatible with a given profile.</summary>
    public const string GetCompatibleVideoEncoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoEncoderConfigurations";

    /// <summary>Retrieves video source configurations compatible with a given profile.</summary>
    public const string GetCompatibleVideoSourceConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoSourceConfigurations";

    /// <summary>Retrieves audio encoder configurations compatible with a given profile.</summary>
    public const string GetCompatibleAudioEncoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioEncoderConfigurations";

    /// <summary>Retrieves audio source configurations compatible with a given profile.</summary>
    public const string GetCompatibleAudioSourceConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioSourceConfigurations";

    /// <summary>Retrieves video analytics configurations compatible with a given profile.</summary>
    public const string GetCompatibleVideoAnalyticsConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleVideoAnalyticsConfigurations";

    /// <summary>Retrieves metadata configurations compatible with a given profile.</summary>
    public const string GetCompatibleMetadataConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleMetadataConfigurations";

    /// <summary>Retrieves audio output configurations compatible with a given profile.</summary>
    public const string GetCompatibleAudioOutputConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioOutputConfigurations";

    /// <summary>Retrieves audio decoder configurations compatible with a given profile.</summary>
    public const string GetCompatibleAudioDecoderConfigurations = "http://www.onvif.org/ver10/media/wsdl/GetCompatibleAudioDecoderConfigurations";

    /// <summary>Updates a video source configuration.</summary>
    public const string SetVideoSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetVideoSourceConfiguration";

    /// <summary>Updates a video encoder configuration.</summary>
    public const string SetVideoEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetVideoEncoderConfiguration";

    /// <summary>Updates an audio source configuration.</summary>
    public const string SetAudioSourceConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetAudioSourceConfiguration";

    /// <summary>Updates an audio encoder configuration.</summary>
    public const string SetAudioEncoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetAudioEncoderConfiguration";

    /// <summary>Updates a video analytics configuration.</summary>
    public const string SetVideoAnalyticsConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetVideoAnalyticsConfiguration";

    /// <summary>Updates a metadata configuration.</summary>
    public const string SetMetadataConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetMetadataConfiguration";

    /// <summary>Updates an audio output configuration.</summary>
    public const string SetAudioOutputConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetAudioOutputConfiguration";

    /// <summary>Updates an audio decoder configuration.</summary>
    public const string SetAudioDecoderConfiguration = "http://www.onvif.org/ver10/media/wsdl/SetAudioDecoderConfiguration";

    /// <summary>Retrieves valid option values for a video source configuration.</summary>
    public const string GetVideoSourceConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfigurationOptions";

    /// <summary>Retrieves valid option values for a video encoder configuration.</summary>
    public const string GetVideoEncoderConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfigurationOptions";

    /// <summary>Retrieves valid option values for an audio source configuration.</summary>
    public const string GetAudioSourceConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetAudioSourceConfigurationOptions";

    /// <summary>Retrieves valid option values for an audio encoder configuration.</summary>
    public const string GetAudioEncoderConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetAudioEncoderConfigurationOptions";

    /// <summary>Retrieves valid option values for a metadata configuration.</summary>
    public const string GetMetadataConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetMetadataConfigurationOptions";

    /// <summary>Retrieves valid option values for an audio output configuration.</summary>
    public const string GetAudioOutputConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetAudioOutputConfigurationOptions";

    /// <summary>Retrieves valid option values for an audio decoder configuration.</summary>
    public const string GetAudioDecoderConfigurationOptions = "http://www.onvif.org/ver10/media/wsdl/GetAudioDecoderConfigurationOptions";

    /// <summary>Retrieves the guaranteed number of video encoder instances for a given source.</summary>
    public const string GetGuaranteedNumberOfVideoEncoderInstances = "http://www.onvif.org/ver10/media/wsdl/GetGuaranteedNumberOfVideoEncoderInstances";

    /// <summary>Gets the stream URI for a media profile.</summary>
    public const string GetStreamUri = "http://www.onvif.org/ver10/media/wsdl/GetStreamUri";

    /// <summary>Starts multicast streaming for a media profile.</summary>
    public const string StartMulticastStreaming = "http://www.onvif.org/ver10/media/wsdl/StartMulticastStreaming";

    /// <summary>Stops multicast streaming for a media profile.</summary>
    public const string StopMulticastStreaming = "http://www.onvif.org/ver10/media/wsdl/StopMulticastStreaming";

    /// <summary>Requests a synchronisation point (e.g. a key frame) for a media profile.</summary>
    public const string SetSynchronizationPoint = "http://www.onvif.org/ver10/media/wsdl/SetSynchronizationPoint";

    /// <summary>Gets the URI for a JPEG snapshot of the current scene.</summary>
    public const string GetSnapshotUri = "http://www.onvif.org/ver10/media/wsdl/GetSnapshotUri";

    /// <summary>Retrieves available video source modes.</summary>
    public const string GetVideoSourceModes = "http://www.onvif.org/ver10/media/wsdl/GetVideoSourceModes";

    /// <summary>Sets the video source mode.</summary>
    public const string SetVideoSourceMode = "http://www.onvif.org/ver10/media/wsdl/SetVideoSourceMode";

    /// <summary>Retrieves all OSD configurations.</summary>
    public const string GetOSDs = "http://www.onvif.org/ver10/media/wsdl/GetOSDs";

    /// <summary>Retrieves a specific OSD configuration.</summary>
    public const string GetOSD = "http://www.onvif.org/ver10/media/wsdl/GetOSD";

    /// <summary>Retrieves available options for OSD configurations.</summary>
    public const string GetOSDOptions = "http://www.onvif.org/ver10/media/wsdl/GetOSDOptions";

    /// <summary>Modifies an OSD configuration.</summary>
    public const string SetOSD = "http://www.onvif.org/ver10/media/wsdl/SetOSD";

    /// <summary>Creates a new OSD configuration.</summary>
    public const string CreateOSD = "http://www.onvif.org/ver10/media/wsdl/CreateOSD";

    /// <summary>Deletes an OSD configuration.</summary>
    public const string DeleteOSD = "http://www.onvif.org/ver10/media/wsdl/DeleteOSD";
}
