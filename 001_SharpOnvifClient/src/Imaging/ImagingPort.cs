namespace SharpOnvifClient.Imaging;

using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;

/// <summary>
/// Entry point of the ImagingPort
/// </summary>
public interface ImagingPort
{
    /// <summary>
    /// <para>Retrieves <see cref="GetServiceCapabilitiesResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetServiceCapabilitiesRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetServiceCapabilitiesResponse"/></returns>
    public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Convenience overload for a request with no fields; returns the same response type as the
    /// request-object form.
    /// </summary>
    public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetImagingSettingsResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetImagingSettingsRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetImagingSettingsResponse"/></returns>
    public System.Threading.Tasks.Task<GetImagingSettingsResponse> GetImagingSettingsAsync(GetImagingSettingsRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the video source token directly; the request-object overload sends the same token as
    /// its only field.
    /// </summary>
    public System.Threading.Tasks.Task<GetImagingSettingsResponse> GetImagingSettingsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="SetImagingSettingsResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="SetImagingSettingsRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SetImagingSettingsResponse"/></returns>
    public System.Threading.Tasks.Task<SetImagingSettingsResponse> SetImagingSettingsAsync(SetImagingSettingsRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Sends the whole settings object for one video source; ForcePersistence is passed through
    /// unchanged, and the device decides whether the change outlives a reboot.
    /// </summary>
    public System.Threading.Tasks.Task<SetImagingSettingsResponse> SetImagingSettingsAsync(string VideoSourceToken, ImagingSettings20 ImagingSettings, bool ForcePersistence, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetOptionsResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetOptionsRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetOptionsResponse"/></returns>
    public System.Threading.Tasks.Task<GetOptionsResponse> GetOptionsAsync(GetOptionsRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Reports the valid ranges for one video source; read these first, because
    /// SetImagingSettingsAsync values outside them may be refused.
    /// </summary>
    public System.Threading.Tasks.Task<GetOptionsResponse> GetOptionsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="MoveResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="MoveRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="MoveResponse"/></returns>
    public System.Threading.Tasks.Task<MoveResponse> MoveAsync(MoveRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Starts a focus move on the given video source; the move may continue after the call returns,
    /// which is why StopAsync exists.
    /// </summary>
    public System.Threading.Tasks.Task<MoveResponse> MoveAsync(string VideoSourceToken, FocusMove Focus, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetMoveOptionsResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetMoveOptionsRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetMoveOptionsResponse"/></returns>
    public System.Threading.Tasks.Task<GetMoveOptionsResponse> GetMoveOptionsAsync(GetMoveOptionsRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Reports which focus move types and ranges the source accepts, so a MoveAsync request can be
    /// built within them.
    /// </summary>
    public System.Threading.Tasks.Task<GetMoveOptionsResponse> GetMoveOptionsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="StopResponse"/></para>
    /// <para>Requests stopping a focus movement started by previous focus.</para>
    /// </summary>
    /// <param name="request"><see cref="StopRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="StopResponse"/></returns>
    public System.Threading.Tasks.Task<StopResponse> StopAsync(StopRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Sent under the FocusStop action in SoapActions.Stop, not a plain Stop address; renaming the
    /// constant would not change the wire action.
    /// </summary>
    public System.Threading.Tasks.Task<StopResponse> StopAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetStatusResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetStatusRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetStatusResponse"/></returns>
    public System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync(GetStatusRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Reads the current focus state for one source, which can be polled while a move started by
    /// MoveAsync is running.
    /// </summary>
    public System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetPresetsResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetPresetsRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetPresetsResponse"/></returns>
    public System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Lists presets for one source; the tokens it returns are the values SetCurrentPresetAsync
    /// takes as PresetToken.
    /// </summary>
    public System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="GetCurrentPresetResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetCurrentPresetRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetCurrentPresetResponse"/></returns>
    public System.Threading.Tasks.Task<GetCurrentPresetResponse> GetCurrentPresetAsync(GetCurrentPresetRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the preset the source reports as active; the response may carry none if no preset is
    /// in force.
    /// </summary>
    public System.Threading.Tasks.Task<GetCurrentPresetResponse> GetCurrentPresetAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// <para>Retrieves <see cref="SetCurrentPresetResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="SetCurrentPresetRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SetCurrentPresetResponse"/></returns>
    public System.Threading.Tasks.Task<SetCurrentPresetResponse> SetCurrentPresetAsync(SetCurrentPresetRequest request, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Both tokens must belong together: PresetToken should come from GetPresetsAsync for the same
    /// VideoSourceToken.
    /// </summary>
    public System.Threading.Tasks.Task<SetCurrentPresetResponse> SetCurrentPresetAsync(string VideoSourceToken, string PresetToken, System.Threading.CancellationToken cancellationToken = default);
}
