/*
 * Declares the asynchronous provisioning operations, which act on a video source identified by a
 * token string. Each operation appears twice with the same response type: once taking its request
 * object, and once taking separate values. Every method accepts an optional cancellation token
 * that defaults to one that never cancels.
 */
namespace SharpOnvifClient.Provisioning
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The provisioning service: every operation of ProvisioningServiceClient, in its two forms.
    /// </summary>
    public interface ProvisioningService
    {
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
        Task<PanMoveResponse> PanMoveAsync(PanMoveRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Direction is limited to PanDirection, either Left or Right. Timeout is a string, so the
        /// caller supplies its text form.
        /// </summary>
        Task<PanMoveResponse> PanMoveAsync(string VideoSource, PanDirection Direction, string Timeout, CancellationToken cancellationToken = default);
        Task<TiltMoveResponse> TiltMoveAsync(TiltMoveRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// TiltDirection offers Up or Down, and Timeout is again a string.
        /// </summary>
        Task<TiltMoveResponse> TiltMoveAsync(string VideoSource, TiltDirection Direction, string Timeout, CancellationToken cancellationToken = default);
        Task<ZoomMoveResponse> ZoomMoveAsync(ZoomMoveRequest request, CancellationToken cancellationToken = default);
        Task<ZoomMoveResponse> ZoomMoveAsync(string VideoSource, ZoomDirection Direction, string Timeout, CancellationToken cancellationToken = default);
        Task<RollMoveResponse> RollMoveAsync(RollMoveRequest request, CancellationToken cancellationToken = default);
        Task<RollMoveResponse> RollMoveAsync(string VideoSource, RollDirection Direction, string Timeout, CancellationToken cancellationToken = default);
        Task<FocusMoveResponse> FocusMoveAsync(FocusMoveRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// FocusDirection adds Auto beside Near and Far, and RollDirection likewise has Auto.
        /// </summary>
        Task<FocusMoveResponse> FocusMoveAsync(string VideoSource, FocusDirection Direction, string Timeout, CancellationToken cancellationToken = default);
        Task<StopResponse> StopAsync(StopRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the PTZ Stop, this takes no per-axis flags, only the video source.
        /// </summary>
        Task<StopResponse> StopAsync(string VideoSource, CancellationToken cancellationToken = default);
        Task<GetUsageResponse> GetUsageAsync(GetUsageRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Usage is asked for per video source.
        /// </summary>
        Task<GetUsageResponse> GetUsageAsync(string VideoSource, CancellationToken cancellationToken = default);
    }
}
