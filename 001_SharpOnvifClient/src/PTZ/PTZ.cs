/*
 * Declares the asynchronous PTZ operations as a contract with no code of its own. Each operation
 * appears twice with the same response type: once taking its request object, and once taking the
 * values as separate parameters. Every method ends with an optional cancellation token whose
 * default value never cancels. Shared data types from SharpOnvifCommon.Onvif are written through
 * the SO alias. Because these usings sit inside the namespace, they apply only within it.
 */
namespace SharpOnvifClient.PTZ
{
    using System.Threading.Tasks;
    using SO = SharpOnvifCommon.Onvif;

    /// <summary>
    /// The PTZ service: every operation of PTZClient, in its two forms.
    /// </summary>
    public interface PTZ
    {
        /// <summary>
        /// This is the request-object form. The request has no default, so it must be passed.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// A call with no arguments resolves to this overload, because the request form has no
        /// default for its request.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Like GetServiceCapabilities, this has a request-object form and a form that takes only
        /// the token.
        /// </summary>
        Task<GetNodesResponse> GetNodesAsync(GetNodesRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetNodesResponse> GetNodesAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetNodeResponse> GetNodeAsync(GetNodeRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes the node's token as a plain string, so the compiler cannot tell it apart
        /// from any other token string.
        /// </summary>
        Task<GetNodeResponse> GetNodeAsync(string NodeToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetConfigurationResponse> GetConfigurationAsync(GetConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes only the configuration's token string.
        /// </summary>
        Task<GetConfigurationResponse> GetConfigurationAsync(string PTZConfigurationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetConfigurationsResponse> GetConfigurationsAsync(GetConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetConfigurationsResponse> GetConfigurationsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<SetConfigurationResponse> SetConfigurationAsync(SetConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes a whole SO::PTZConfiguration, not a token. ForcePersistence is a
        /// separate bool beside it, not a property of the configuration.
        /// </summary>
        Task<SetConfigurationResponse> SetConfigurationAsync(SO::PTZConfiguration PTZConfiguration, bool ForcePersistence, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(GetConfigurationOptionsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// ConfigurationToken is a plain string. A profile token passed by mistake compiles without
        /// complaint.
        /// </summary>
        Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(string ConfigurationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(SendAuxiliaryCommandRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// AuxiliaryData is passed as an untyped string, so its format is left to the caller.
        /// </summary>
        Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(string ProfileToken, string AuxiliaryData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetsResponse> GetPresetsAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<SetPresetResponse> SetPresetAsync(SetPresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// ProfileToken, PresetName and PresetToken are all strings. Swapping any two of them still
        /// compiles, so the argument order must be checked by hand.
        /// </summary>
        Task<SetPresetResponse> SetPresetAsync(string ProfileToken, string PresetName, string PresetToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<RemovePresetResponse> RemovePresetAsync(RemovePresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Both tokens are strings, so passing them in the wrong order is not caught by the
        /// compiler.
        /// </summary>
        Task<RemovePresetResponse> RemovePresetAsync(string ProfileToken, string PresetToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GotoPresetResponse> GotoPresetAsync(GotoPresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Speed uses the same SO::PTZSpeed type as every other move in this interface.
        /// </summary>
        Task<GotoPresetResponse> GotoPresetAsync(string ProfileToken, string PresetToken, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GotoHomePositionResponse> GotoHomePositionAsync(GotoHomePositionRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes no preset token, only the profile and a speed.
        /// </summary>
        Task<GotoHomePositionResponse> GotoHomePositionAsync(string ProfileToken, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<SetHomePositionResponse> SetHomePositionAsync(SetHomePositionRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes only the profile token.
        /// </summary>
        Task<SetHomePositionResponse> SetHomePositionAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<ContinuousMoveResponse> ContinuousMoveAsync(ContinuousMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Velocity shares the SO::PTZSpeed type used for Speed elsewhere. Timeout is a string, not
        /// a TimeSpan, so the caller must supply its text form.
        /// </summary>
        Task<ContinuousMoveResponse> ContinuousMoveAsync(string ProfileToken, SO::PTZSpeed Velocity, string Timeout, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<RelativeMoveResponse> RelativeMoveAsync(RelativeMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Translation is an SO::PTZVector, the same type as AbsoluteMove's Position. Only the
        /// method name says whether a vector is read as relative or absolute.
        /// </summary>
        Task<RelativeMoveResponse> RelativeMoveAsync(string ProfileToken, SO::PTZVector Translation, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetStatusResponse> GetStatusAsync(GetStatusRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Status is asked for by profile token alone.
        /// </summary>
        Task<GetStatusResponse> GetStatusAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<AbsoluteMoveResponse> AbsoluteMoveAsync(AbsoluteMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Position has the same SO::PTZVector type as RelativeMove's Translation, so a vector
        /// meant for one fits the other.
        /// </summary>
        Task<AbsoluteMoveResponse> AbsoluteMoveAsync(string ProfileToken, SO::PTZVector Position, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GeoMoveResponse> GeoMoveAsync(GeoMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// AreaHeight and AreaWidth are non-nullable floats, so this form cannot pass them as
        /// absent. They are adjacent and share a type, so height and width can be swapped without a
        /// compiler error.
        /// </summary>
        Task<GeoMoveResponse> GeoMoveAsync(string ProfileToken, SO::GeoLocation Target, SO::PTZSpeed Speed, float AreaHeight, float AreaWidth, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<StopResponse> StopAsync(StopRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// PanTilt and Zoom are two adjacent bools. Their order matters, and the compiler cannot
        /// catch them being swapped.
        /// </summary>
        Task<StopResponse> StopAsync(string ProfileToken, bool PanTilt, bool Zoom, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetToursResponse> GetPresetToursAsync(GetPresetToursRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Tours are listed by profile token alone.
        /// </summary>
        Task<GetPresetToursResponse> GetPresetToursAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetTourResponse> GetPresetTourAsync(GetPresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetTourResponse> GetPresetTourAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetPresetTourOptionsResponse> GetPresetTourOptionsAsync(GetPresetTourOptionsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Like GetPresetTour, this form takes a profile token and a tour token, both strings.
        /// </summary>
        Task<GetPresetTourOptionsResponse> GetPresetTourOptionsAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<CreatePresetTourResponse> CreatePresetTourAsync(CreatePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Only the profile token is passed. The response type carries whatever the call returns.
        /// </summary>
        Task<CreatePresetTourResponse> CreatePresetTourAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<ModifyPresetTourResponse> ModifyPresetTourAsync(ModifyPresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form takes a whole SO::PresetTour object rather than a tour token.
        /// </summary>
        Task<ModifyPresetTourResponse> ModifyPresetTourAsync(string ProfileToken, SO::PresetTour PresetTour, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<OperatePresetTourResponse> OperatePresetTourAsync(OperatePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Operation is typed by SO::PTZPresetTourOperation, so only the values of that enum can be
        /// passed.
        /// </summary>
        Task<OperatePresetTourResponse> OperatePresetTourAsync(string ProfileToken, string PresetTourToken, SO::PTZPresetTourOperation Operation, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<RemovePresetTourResponse> RemovePresetTourAsync(RemovePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Both tokens are strings in profile-then-tour order, the same order as GetPresetTour.
        /// </summary>
        Task<RemovePresetTourResponse> RemovePresetTourAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<GetCompatibleConfigurationsResponse> GetCompatibleConfigurationsAsync(GetCompatibleConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Only the profile token is taken here.
        /// </summary>
        Task<GetCompatibleConfigurationsResponse> GetCompatibleConfigurationsAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        Task<MoveAndStartTrackingResponse> MoveAndStartTrackingAsync(MoveAndStartTrackingRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// This form has the most parameters of any in the interface: seven values and then the
        /// token. Any takes an array of XML elements for content outside the named parameters. It
        /// is fully qualified because System.Xml is not imported here.
        /// </summary>
        Task<MoveAndStartTrackingResponse> MoveAndStartTrackingAsync(string ProfileToken, string PresetToken, SO::GeoLocation GeoLocation, SO::PTZVector TargetPosition, SO::PTZSpeed Speed, string ObjectID, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}
