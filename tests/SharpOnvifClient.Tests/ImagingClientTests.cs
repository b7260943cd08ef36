/*
 * Exercises the imaging service of the device that DeviceFixture hosts, reached at BaseUri plus
 * onvif/imaging_service with the fixture's user and password. One test writes settings and reads
 * them back. The other picks the preset typed Night, checks that it becomes current, and checks
 * that it rewrites the settings. Both tests work on VideoSource_1, so each one writes whatever it
 * later asserts.
 */
using System.Threading.Tasks;
using SharpOnvifClient.Imaging;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The imaging job through ImagingPortClient against the stand-in device.
    /// </summary>
    public class ImagingClientTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture fixture;

        public ImagingClientTests(DeviceFixture fixture) => this.fixture = fixture;

        [Fact]
        public async Task ImagingSettingsSetAreReadBack()
        {
            var imaging = new ImagingPortClient(fixture.Device.BaseUri + "onvif/imaging_service", DeviceFixture.User, DeviceFixture.Password);
            // Each Specified flag marks its value as present. Without the flag, the XML serializer
            // leaves the field out, and the set would not carry it.
            var settings = new ImagingSettings20 { Brightness = 70, BrightnessSpecified = true, IrCutFilter = IrCutFilterMode.ON, IrCutFilterSpecified = true };

            await imaging.SetImagingSettingsAsync("VideoSource_1", settings, true);

            ImagingSettings20 read = (await imaging.GetImagingSettingsAsync("VideoSource_1")).ImagingSettings;
            Assert.Equal(70, read.Brightness);
            Assert.Equal(IrCutFilterMode.ON, read.IrCutFilter);
        }

        [Fact]
        public async Task PresetChosenIsCurrentAndSetsTheImagingSettings()
        {
            var imaging = new ImagingPortClient(fixture.Device.BaseUri + "onvif/imaging_service", DeviceFixture.User, DeviceFixture.Password);
            // Assert.Single with a predicate requires exactly one preset whose type is Night. The
            // token of that match drives the rest of the test.
            ImagingPreset night = Assert.Single((await imaging.GetPresetsAsync("VideoSource_1")).Preset, p => p.type == "Night");

            await imaging.SetCurrentPresetAsync("VideoSource_1", night.token);

            Assert.Equal(night.token, (await imaging.GetCurrentPresetAsync("VideoSource_1")).Preset.token);
            ImagingSettings20 read = (await imaging.GetImagingSettingsAsync("VideoSource_1")).ImagingSettings;
            // Choosing Night should apply brightness 80 and IR cut filter OFF. These differ from
            // the 70 and ON written by the other test, so the read proves the preset changed them.
            Assert.Equal(80, read.Brightness);
            Assert.Equal(IrCutFilterMode.OFF, read.IrCutFilter);
        }
    }
}
