namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The advanced security service capabilities: every operation of AdvancedSecurityServiceClient, in its two forms.
    /// </summary>
    public interface AdvancedSecurityService
    {
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
    }
}
