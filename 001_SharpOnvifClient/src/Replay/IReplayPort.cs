using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Replay
{
    /// <summary>
    /// Holds the XML namespace of the replay service, which every action in the replay SOAP action
    /// registry starts with. The class is internal, so the constant stays inside this assembly and
    /// is not part of the public client surface. Each replay action is this namespace followed by a
    /// slash and the operation name; for example, GetReplayUri becomes this namespace plus
    /// "/GetReplayUri". If the value changes without the registry changing too, the messages will
    /// carry a body namespace that does not match their action address.
    /// </summary>
    internal static class Ns
    {
        /// <summary>
        /// The string carries no trailing slash, so code that builds an action address has to add
        /// one between the namespace and the operation name.
        /// </summary>
        public const string Ver10Replay = "http://www.onvif.org/ver10/replay/wsdl";
    }

    /// <summary>
    /// Generated WCF port shape for container element <c>Port</c>.
    /// </summary>
    public interface ReplayPort
    {
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetReplayUri</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetReplayUriResponse> GetReplayUriAsync(GetReplayUriRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetReplayUri</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetReplayUriResponse> GetReplayUriAsync(StreamSetup StreamSetup, string RecordingToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetReplayConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetReplayConfigurationResponse> GetReplayConfigurationAsync(GetReplayConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetReplayConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetReplayConfigurationResponse> GetReplayConfigurationAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetReplayConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetReplayConfigurationResponse> SetReplayConfigurationAsync(SetReplayConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetReplayConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetReplayConfigurationResponse> SetReplayConfigurationAsync(ReplayConfiguration Configuration, CancellationToken cancellationToken = default);
    }
}
