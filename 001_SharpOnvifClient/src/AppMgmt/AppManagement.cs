/*
 * Declares the asynchronous app management operations, each as a pair of overloads returning the
 * same response task: one takes a request object, the other separate arguments in its place.
 * Uninstall, GetAppsInfo, Activate and Deactivate take a single AppID string. GetInstalledApps,
 * GetServiceCapabilities and GetDeviceId take nothing but the token. Every method has an optional
 * CancellationToken that defaults to none.
 */
namespace SharpOnvifClient.AppMgmt
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The app management service: every operation of AppManagementClient, in its two forms.
    /// </summary>
    public interface AppManagement
    {
        Task<UninstallResponse> UninstallAsync(UninstallRequest request, CancellationToken cancellationToken = default);
        Task<UninstallResponse> UninstallAsync(string AppID, CancellationToken cancellationToken = default);
        Task<GetInstalledAppsResponse> GetInstalledAppsAsync(GetInstalledAppsRequest request, CancellationToken cancellationToken = default);
        Task<GetInstalledAppsResponse> GetInstalledAppsAsync(CancellationToken cancellationToken = default);
        Task<GetAppsInfoResponse> GetAppsInfoAsync(GetAppsInfoRequest request, CancellationToken cancellationToken = default);
        Task<GetAppsInfoResponse> GetAppsInfoAsync(string AppID, CancellationToken cancellationToken = default);
        Task<ActivateResponse> ActivateAsync(ActivateRequest request, CancellationToken cancellationToken = default);
        Task<ActivateResponse> ActivateAsync(string AppID, CancellationToken cancellationToken = default);
        Task<DeactivateResponse> DeactivateAsync(DeactivateRequest request, CancellationToken cancellationToken = default);
        Task<DeactivateResponse> DeactivateAsync(string AppID, CancellationToken cancellationToken = default);
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
        Task<InstallLicenseResponse> InstallLicenseAsync(InstallLicenseRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The only operation that takes two arguments: the AppID and the License, given as a
        /// string.
        /// </summary>
        Task<InstallLicenseResponse> InstallLicenseAsync(string AppID, string License, CancellationToken cancellationToken = default);
        Task<GetDeviceIdResponse> GetDeviceIdAsync(GetDeviceIdRequest request, CancellationToken cancellationToken = default);
        Task<GetDeviceIdResponse> GetDeviceIdAsync(CancellationToken cancellationToken = default);
    }
}
