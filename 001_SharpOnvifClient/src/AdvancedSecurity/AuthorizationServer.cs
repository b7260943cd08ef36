/*
 * Declares the authorization server configuration operations as tasks. Each operation appears
 * twice, once with its request contract and once with the request's inputs as separate parameters,
 * and both forms return the same response type. Every method accepts an optional cancellation
 * token, which defaults to none.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The authorization server operations of the advanced security service: every operation of AuthorizationServerClient, in its two forms.
    /// </summary>
    public interface AuthorizationServer
    {
        Task<GetAuthorizationServerConfigurationsResponse> GetAuthorizationServerConfigurationsAsync(GetAuthorizationServerConfigurationsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The loose form needs only one string token; its result type is the same as the
        /// request-object form above.
        /// </summary>
        Task<GetAuthorizationServerConfigurationsResponse> GetAuthorizationServerConfigurationsAsync(string Token, CancellationToken cancellationToken = default);
        Task<CreateAuthorizationServerConfigurationResponse> CreateAuthorizationServerConfigurationAsync(CreateAuthorizationServerConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create takes configuration data, while Set below takes a full configuration; these are
        /// two different types and cannot be swapped.
        /// </summary>
        Task<CreateAuthorizationServerConfigurationResponse> CreateAuthorizationServerConfigurationAsync(AuthorizationServerConfigurationData Configuration, CancellationToken cancellationToken = default);
        Task<SetAuthorizationServerConfigurationResponse> SetAuthorizationServerConfigurationAsync(SetAuthorizationServerConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set sends the whole configuration object, not just the fields that changed.
        /// </summary>
        Task<SetAuthorizationServerConfigurationResponse> SetAuthorizationServerConfigurationAsync(AuthorizationServerConfiguration Configuration, CancellationToken cancellationToken = default);
        Task<DeleteAuthorizationServerConfigurationResponse> DeleteAuthorizationServerConfigurationAsync(DeleteAuthorizationServerConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deleting needs only the string token of the configuration to remove.
        /// </summary>
        Task<DeleteAuthorizationServerConfigurationResponse> DeleteAuthorizationServerConfigurationAsync(string Token, CancellationToken cancellationToken = default);
    }
}
