/*
 * Declares the IEEE 802.1X operations as tasks: adding, listing, reading and deleting stored
 * configurations, and binding them to network interfaces. Each operation appears twice, once with
 * its request contract and once with the request's inputs as separate parameters. Both forms
 * return the same response type and take an optional cancellation token.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The IEEE 802.1X operations of the advanced security service: every operation of Dot1XClient, in its two forms.
    /// </summary>
    public interface Dot1X
    {
        Task<AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(AddDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Add takes a whole Dot1XConfiguration object, unlike the other loose forms here, which
        /// take strings.
        /// </summary>
        Task<AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, CancellationToken cancellationToken = default);
        Task<GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync(GetAllDot1XConfigurationsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Listing takes no input apart from the cancellation token.
        /// </summary>
        Task<GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync(CancellationToken cancellationToken = default);
        Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(GetDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single configuration is looked up by its Dot1XID string.
        /// </summary>
        Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(string Dot1XID, CancellationToken cancellationToken = default);
        Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string Dot1XID, CancellationToken cancellationToken = default);
        Task<SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(SetNetworkInterfaceDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The two strings come in this order: the network interface token first, then the Dot1XID.
        /// Both are strings, so the compiler will not catch them being swapped.
        /// </summary>
        Task<SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(string token, string Dot1XID, CancellationToken cancellationToken = default);
        Task<GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(GetNetworkInterfaceDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reading an interface's binding needs only the interface token, not a Dot1XID.
        /// </summary>
        Task<GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(string token, CancellationToken cancellationToken = default);
        Task<DeleteNetworkInterfaceDot1XConfigurationResponse> DeleteNetworkInterfaceDot1XConfigurationAsync(DeleteNetworkInterfaceDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The delete goes by interface token, unlike DeleteDot1XConfigurationAsync, which goes by
        /// Dot1XID.
        /// </summary>
        Task<DeleteNetworkInterfaceDot1XConfigurationResponse> DeleteNetworkInterfaceDot1XConfigurationAsync(string token, CancellationToken cancellationToken = default);
    }
}
