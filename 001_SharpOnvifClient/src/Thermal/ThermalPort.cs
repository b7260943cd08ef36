using SharpOnvifCommon.Xml;
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Client interface for ThermalPort.
    /// </summary>
    public interface ThermalPort
    {
        /*GetServiceCapabilities*/

        /// <summary>
        /// Invokes GetServiceCapabilitiesResponse GetServiceCapabilities(GetServiceCapabilitiesRequest request)
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
            GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetServiceCapabilitiesResponse GetServiceCapabilities(GetServiceCapabilitiesRequest request)
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default(CancellationToken));

        /*GetConfigurationOptions*/

        /// <summary>
        /// Invokes GetConfigurationOptionsResponse GetConfigurationOptions(GetConfigurationOptionsRequest request)
        /// </summary>
        Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(
            GetConfigurationOptionsRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetConfigurationOptionsResponse GetConfigurationOptions(GetConfigurationOptionsRequest request)
        /// </summary>
        Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(
            string VideoSourceToken, CancellationToken cancellationToken = default(CancellationToken));

        /*GetConfiguration*/

        /// <summary>
        /// Invokes GetConfigurationResponse GetConfiguration(GetConfigurationRequest request)
        /// </summary>
        Task<GetConfigurationResponse> GetConfigurationAsync(
            GetConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetConfigurationResponse GetConfiguration(GetConfigurationRequest request)
        /// </summary>
        Task<GetConfigurationResponse> GetConfigurationAsync(
            string VideoSourceToken, CancellationToken cancellationToken = default(CancellationToken));

        /*GetConfigurations*/

        /// <summary>
        /// Invokes GetConfigurationsResponse GetConfigurations(GetConfigurationsRequest request)
        /// </summary>
        Task<GetConfigurationsResponse> GetConfigurationsAsync(
            GetConfigurationsRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetConfigurationsResponse GetConfigurations(GetConfigurationsRequest request)
        /// </summary>
        Task<GetConfigurationsResponse> GetConfigurationsAsync(CancellationToken cancellationToken = default(CancellationToken));

        /*SetConfiguration*/

        /// <summary>
        /// Invokes SetConfigurationResponse SetConfiguration(SetConfigurationRequest request)
        /// </summary>
        Task<SetConfigurationResponse> SetConfigurationAsync(
            SetConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes SetConfigurationResponse SetConfiguration(SetConfigurationRequest request)
        /// </summary>
        Task<SetConfigurationResponse> SetConfigurationAsync(
            string VideoSourceToken, Configuration Configuration, CancellationToken cancellationToken = default(CancellationToken));

        /*GetRadiometryConfigurationOptions*/

        /// <summary>
        /// Invokes GetRadiometryConfigurationOptionsResponse GetRadiometryConfigurationOptions(GetRadiometryConfigurationOptionsRequest request)
        /// </summary>
        Task<GetRadiometryConfigurationOptionsResponse> GetRadiometryConfigurationOptionsAsync(
            GetRadiometryConfigurationOptionsRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetRadiometryConfigurationOptionsResponse GetRadiometryConfigurationOptions(GetRadiometryConfigurationOptionsRequest request)
        /// </summary>
        Task<GetRadiometryConfigurationOptionsResponse> GetRadiometryConfigurationOptionsAsync(
            string VideoSourceToken, CancellationToken cancellationToken = default(CancellationToken));

        /*GetRadiometryConfiguration*/

        /// <summary>
        /// Invokes GetRadiometryConfigurationResponse GetRadiometryConfiguration(GetRadiometryConfigurationRequest request)
        /// </summary>
        Task<GetRadiometryConfigurationResponse> GetRadiometryConfigurationAsync(
            GetRadiometryConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes GetRadiometryConfigurationResponse GetRadiometryConfiguration(GetRadiometryConfigurationRequest request)
        /// </summary>
        Task<GetRadiometryConfigurationResponse> GetRadiometryConfigurationAsync(
            string VideoSourceToken, CancellationToken cancellationToken = default(CancellationToken));

        /*SetRadiometryConfiguration*/

        /// <summary>
        /// Invokes SetRadiometryConfigurationResponse SetRadiometryConfiguration(SetRadiometryConfigurationRequest request)
        /// </summary>
        Task<SetRadiometryConfigurationResponse> SetRadiometryConfigurationAsync(
            SetRadiometryConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Invokes SetRadiometryConfigurationResponse SetRadiometryConfiguration(SetRadiometryConfigurationRequest request)
        /// </summary>
        Task<SetRadiometryConfigurationResponse> SetRadiometryConfigurationAsync(
            string VideoSourceToken, RadiometryConfiguration Configuration, CancellationToken cancellationToken = default(CancellationToken));
    }
}
