namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The JWT operations of the advanced security service: every operation of JWTClient, in its two forms.
    /// </summary>
    public interface JWT
    {
        Task<GetJWTConfigurationResponse> GetJWTConfigurationAsync(GetJWTConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetJWTConfigurationResponse> GetJWTConfigurationAsync(CancellationToken cancellationToken = default);
        Task<SetJWTConfigurationResponse> SetJWTConfigurationAsync(SetJWTConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<SetJWTConfigurationResponse> SetJWTConfigurationAsync(JWTConfiguration Configuration, CancellationToken cancellationToken = default);
    }
}
