using System.Threading.Tasks;
using SharpOnvifClient.PTZ;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The PTZ jobs through PTZClient against the stand-in device.
    /// </summary>
    public class PtzClientTests : IClassFixture<DeviceFixture>
    {
        private const string Profile = "Profile_1";

        private readonly PTZClient ptz;

        public PtzClientTests(DeviceFixture fixture) =>
            ptz = new PTZClient(fixture.Device.BaseUri + "onvif/ptz_service", DeviceFixture.User, DeviceFixture.Password);

        private static PTZVector Vector(float pan, float tilt, float zoom) =>
            new PTZVector { PanTilt = new Vector2D { x = pan, y = tilt }, Zoom = new Vector1D { x = zoom } };

        private async Task<PTZVector> Position() => (await ptz.GetStatusAsync(Profile)).PTZStatus.Position;

        [Fact]
        public async Task AbsoluteThenRelativeMoveGivesTheStatusPosition()
        {
            await ptz.AbsoluteMoveAsync(Profile, Vector(0.5f, -0.25f, 0.5f), null);
            await ptz.RelativeMoveAsync(Profile, Vector(0.25f, 0.5f, 0.25f), null);

            PTZVector position = await Position();
            Assert.Equal(0.75f, position.PanTilt.x);
            Assert.Equal(0.25f, position.PanTilt.y);
            Assert.Equal(0.75f, position.Zoom.x);
        }

        [Fact]
        public async Task PresetIsSetListedGoneToAndRemoved()
        {
            await ptz.AbsoluteMoveAsync(Profile, Vector(-0.5f, 0.5f, 0.25f), null);
            string token = (await ptz.SetPresetAsync(Profile, "Door", null)).PresetToken;
            await ptz.AbsoluteMoveAsync(Profile, Vector(0, 0, 0), null);

            PTZPreset preset = Assert.Single((await ptz.GetPresetsAsync(Profile)).Preset, p => p.token == token);
            Assert.Equal("Door", preset.Name);

            await ptz.GotoPresetAsync(Profile, token, null);
            Assert.Equal(-0.5f, (await Position()).PanTilt.x);

            await ptz.RemovePresetAsync(Profile, token);
            Assert.DoesNotContain((await ptz.GetPresetsAsync(Profile)).Preset ?? new PTZPreset[0], p => p.token == token);
        }
    }
}
