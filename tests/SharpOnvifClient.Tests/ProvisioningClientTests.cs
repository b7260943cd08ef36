/*
 * Sends pan, zoom and focus moves to VideoSource_1 through the provisioning service, then reads
 * the usage counters. The counts are per axis, so moving left and then right adds up to 2 pans.
 * Tilt was never moved, so it has no count.
 */
using System.Threading.Tasks;
using SharpOnvifClient.Provisioning;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The provisioning jobs through ProvisioningServiceClient against the stand-in device.
    /// </summary>
    public class ProvisioningClientTests : IClassFixture<DeviceFixture>
    {
        private const string Source = "VideoSource_1";

        private readonly ProvisioningServiceClient provisioning;

        public ProvisioningClientTests(DeviceFixture fixture) =>
            provisioning = new ProvisioningServiceClient(fixture.Device.BaseUri + "onvif/provisioning_service", DeviceFixture.User, DeviceFixture.Password);

        [Fact]
        public async Task MovesAddUpInTheUsage()
        {
            await provisioning.PanMoveAsync(Source, PanDirection.Left, "PT1S");
            await provisioning.PanMoveAsync(Source, PanDirection.Right, "PT1S");
            await provisioning.ZoomMoveAsync(Source, ZoomDirection.Telephoto, "PT1S");
            // A focus move with a null timeout still counts as one focus move.
            await provisioning.FocusMoveAsync(Source, FocusDirection.Auto, null);
            await provisioning.StopAsync(Source);

            Usage usage = (await provisioning.GetUsageAsync(Source)).Usage;
            Assert.Equal("2", usage.Pan);
            Assert.Equal("1", usage.Zoom);
            Assert.Equal("1", usage.Focus);
            // Usage reports counts as strings. An axis with no moves comes back as null, not "0".
            Assert.Null(usage.Tilt);
        }
    }
}
