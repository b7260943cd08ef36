/*
 * Drives the app management service of the shared DeviceFixture device through one
 * AppManagementClient, built in the constructor. The tests list the installed apps, change an
 * app's state, uninstall an app and try a licence install. Each test checks the outcome with a
 * second read or with the fault that comes back. The device is shared by every test in the class,
 * so an uninstall stays in effect for the tests that run after it.
 */
using System.Linq;
using System.Threading.Tasks;
using SharpOnvifClient.AppMgmt;
using SharpOnvifCommon;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The app management jobs through AppManagementClient against the stand-in device.
    /// </summary>
    public class AppManagementClientTests : IClassFixture<DeviceFixture>
    {
        private readonly AppManagementClient apps;

        /// <summary>
        /// BaseUri is joined to the service path by plain concatenation, so it has to end with a
        /// slash.
        /// </summary>
        public AppManagementClientTests(DeviceFixture fixture) =>
            apps = new AppManagementClient(fixture.Device.BaseUri + "onvif/appmgmt_service", DeviceFixture.User, DeviceFixture.Password);

        /// <summary>
        /// Reads the info filtered by this id and fails unless exactly one entry comes back.
        /// </summary>
        private async Task<AppState> State(string id) => Assert.Single((await apps.GetAppsInfoAsync(id)).Info).State;

        [Fact]
        public async Task AppDeactivatedAndActivatedChangesItsState()
        {
            string id = (await apps.GetInstalledAppsAsync()).App.First().AppID;

            await apps.DeactivateAsync(id);
            Assert.Equal(AppState.Inactive, await State(id));

            await apps.ActivateAsync(id);
            Assert.Equal(AppState.Active, await State(id));
        }

        [Fact]
        public async Task UninstalledAppIsNoLongerListed()
        {
            // Takes the last app so that the uninstall leaves the first app in place for the other
            // tests, as long as more than one app is installed.
            string id = (await apps.GetInstalledAppsAsync()).App.Last().AppID;

            await apps.UninstallAsync(id);

            Assert.DoesNotContain((await apps.GetInstalledAppsAsync()).App, a => a.AppID == id);
        }

        [Fact]
        public async Task LicenceInstallIsRefused()
        {
            string id = (await apps.GetInstalledAppsAsync()).App.First().AppID;

            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => apps.InstallLicenseAsync(id, "LICENCE-TEXT"));

            // Sender is the SOAP fault code for a request refused as the caller's error.
            Assert.Equal("Sender", fault.Code.Name);
        }
    }
}
