/*
 * Exercises the PTZ service on Profile_1 of the device behind DeviceFixture. Position assertions
 * depend on a known start, so each test first makes an absolute move. Presets, the home position
 * and the preset tour are checked by moving away and back. Preset and tour lists are null when
 * empty, so the removal checks fall back to an empty array.
 */
using System.Threading.Tasks;
using SharpOnvifClient.PTZ;
using SharpOnvifCommon;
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

        /// <summary>
        /// The vector sets only coordinates and no space URIs, so the device applies its default
        /// spaces.
        /// </summary>
        private static PTZVector Vector(float pan, float tilt, float zoom) =>
            new PTZVector { PanTilt = new Vector2D { x = pan, y = tilt }, Zoom = new Vector1D { x = zoom } };

        /// <summary>
        /// The position comes from GetStatus. It is the only way these tests observe where the head
        /// is.
        /// </summary>
        private async Task<PTZVector> Position() => (await ptz.GetStatusAsync(Profile)).PTZStatus.Position;

        [Fact]
        public async Task AbsoluteThenRelativeMoveGivesTheStatusPosition()
        {
            await ptz.AbsoluteMoveAsync(Profile, Vector(0.5f, -0.25f, 0.5f), null);
            await ptz.RelativeMoveAsync(Profile, Vector(0.25f, 0.5f, 0.25f), null);

            PTZVector position = await Position();
            // A relative move adds to the absolute one: 0.5+0.25=0.75 pan, -0.25+0.5=0.25 tilt and
            // 0.5+0.25=0.75 zoom. These values are exact in binary floating point, so exact
            // equality holds.
            Assert.Equal(0.75f, position.PanTilt.x);
            Assert.Equal(0.25f, position.PanTilt.y);
            Assert.Equal(0.75f, position.Zoom.x);
        }

        [Fact]
        public async Task PresetIsSetListedGoneToAndRemoved()
        {
            await ptz.AbsoluteMoveAsync(Profile, Vector(-0.5f, 0.5f, 0.25f), null);
            string token = (await ptz.SetPresetAsync(Profile, "Door", null)).PresetToken;
            // Moving back to zero before GotoPreset makes the pan of -0.5 read afterwards come
            // from the preset.
            await ptz.AbsoluteMoveAsync(Profile, Vector(0, 0, 0), null);

            PTZPreset preset = Assert.Single((await ptz.GetPresetsAsync(Profile)).Preset, p => p.token == token);
            Assert.Equal("Door", preset.Name);

            await ptz.GotoPresetAsync(Profile, token, null);
            Assert.Equal(-0.5f, (await Position()).PanTilt.x);

            await ptz.RemovePresetAsync(Profile, token);
            Assert.DoesNotContain((await ptz.GetPresetsAsync(Profile)).Preset ?? new PTZPreset[0], p => p.token == token);
        }

        [Fact]
        public async Task ConfigurationHomePositionAndPresetTourAreKept()
        {
            PTZConfiguration configuration = Assert.Single((await ptz.GetCompatibleConfigurationsAsync(Profile)).PTZConfiguration);
            configuration.DefaultPTZTimeout = (await ptz.GetConfigurationOptionsAsync(configuration.token)).PTZConfigurationOptions.PTZTimeout.Max;
            configuration.ZoomLimits = new ZoomLimits { Range = new Space1DDescription { URI = configuration.DefaultAbsoluteZoomPositionSpace, XRange = new FloatRange { Min = 0, Max = 0.5f } } };
            await ptz.SetConfigurationAsync(configuration, false);
            PTZConfiguration read = (await ptz.GetConfigurationAsync(configuration.token)).PTZConfiguration;
            Assert.Equal("PT60S", read.DefaultPTZTimeout);
            Assert.Equal(0.5f, read.ZoomLimits.Range.XRange.Max);
            // Setting a configuration under an unknown token is refused with subcode NoConfig.
            configuration.token = "PTZConfig_9";
            Assert.Equal("NoConfig", (await Assert.ThrowsAsync<OnvifFaultException>(() => ptz.SetConfigurationAsync(configuration, false))).Subcode.Name);

            await ptz.AbsoluteMoveAsync(Profile, Vector(0.5f, 0.5f, 0), null);
            await ptz.SetHomePositionAsync(Profile);
            // Moving away before GotoHomePosition makes the tilt of 0.5 read afterwards come from
            // the stored home position.
            await ptz.AbsoluteMoveAsync(Profile, Vector(0, 0, 1), null);
            await ptz.GotoHomePositionAsync(Profile, null);
            Assert.Equal(0.5f, (await Position()).PanTilt.y);

            string preset = (await ptz.SetPresetAsync(Profile, "Gate", null)).PresetToken;
            string tour = (await ptz.CreatePresetTourAsync(Profile)).PresetTourToken;
            // The newly created tour is read back and then modified whole, with a name and one
            // spot at the Gate preset staying five seconds.
            PresetTour created = (await ptz.GetPresetTourAsync(Profile, tour)).PresetTour;
            created.Name = "Round";
            created.TourSpot = new[] { new PTZPresetTourSpot { PresetDetail = new PTZPresetTourPresetDetail { PresetToken = preset }, StayTime = "PT5S" } };
            await ptz.ModifyPresetTourAsync(Profile, created);
            await ptz.OperatePresetTourAsync(Profile, tour, PTZPresetTourOperation.Start);
            PresetTour touring = Assert.Single((await ptz.GetPresetToursAsync(Profile)).PresetTour, t => t.token == tour);
            Assert.Equal("Round", touring.Name);
            Assert.Equal(preset, Assert.Single(touring.TourSpot).PresetDetail.PresetToken);
            // After the Start operation, the tour status reports Touring.
            Assert.Equal(PTZPresetTourState.Touring, touring.Status.State);

            await ptz.RemovePresetTourAsync(Profile, tour);
            Assert.DoesNotContain((await ptz.GetPresetToursAsync(Profile)).PresetTour ?? new PresetTour[0], t => t.token == tour);
        }
    }
}
