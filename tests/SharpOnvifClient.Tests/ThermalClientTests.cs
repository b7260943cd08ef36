/*
 * Drives the thermal service of the device served by DeviceFixture through ThermalPortClient. Each
 * test first reads what the device offers (options or capabilities), builds a configuration or
 * radiometry parameters from those offers, sets them, and reads them back through the getters. The
 * last test expects SOAP faults with specific subcodes for an unknown source and for a palette the
 * options never listed. The fixture is shared by all tests while each test gets its own client, so
 * values set in one call are expected to persist on the device for the next.
 */
using System.Linq;
using System.Threading.Tasks;
using SharpOnvifClient.Thermal;
using SharpOnvifCommon;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The thermal jobs through ThermalPortClient against the stand-in device.
    /// </summary>
    public class ThermalClientTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// Video source token used by every set and get; the fault test swaps in VideoSource_9 to
        /// name a source the device is expected not to know.
        /// </summary>
        private const string Source = "VideoSource_1";

        private readonly ThermalPortClient thermal;

        /// <summary>
        /// The endpoint is formed by appending onvif/thermal_service to the fixture's base URI, so
        /// that URI has to end with a slash.
        /// </summary>
        public ThermalClientTests(DeviceFixture fixture) =>
            thermal = new ThermalPortClient(fixture.Device.BaseUri + "onvif/thermal_service", DeviceFixture.User, DeviceFixture.Password);

        [Fact]
        public async Task ConfigurationFromTheOptionsIsSetAndReadBack()
        {
            ConfigurationOptions options = (await thermal.GetConfigurationOptionsAsync(Source)).ConfigurationOptions;
            // Taking the last offered palette and NUC table keeps both values inside the options;
            // Polarity and Cooler are set explicitly so the read-back can prove they were stored.
            var configuration = new Configuration { ColorPalette = options.ColorPalette.Last(), Polarity = Polarity.BlackHot, NUCTable = options.NUCTable.Last(), Cooler = new Cooler { Enabled = true } };

            await thermal.SetConfigurationAsync(Source, configuration);

            // Assert.Single also requires the device to list exactly one configuration, the one
            // for Source; a device with more sources would fail here.
            Configurations read = Assert.Single((await thermal.GetConfigurationsAsync()).Configurations);
            Assert.Equal(Source, read.token);
            Assert.Equal(options.ColorPalette.Last().token, read.Configuration.ColorPalette.token);
            Assert.Equal(Polarity.BlackHot, read.Configuration.Polarity);
            // The single-source getter is checked for the NUC table and cooler, which the list
            // read above does not assert.
            Configuration single = (await thermal.GetConfigurationAsync(Source)).Configuration;
            Assert.Equal(options.NUCTable.Last().token, single.NUCTable.token);
            Assert.True(single.Cooler.Enabled);
        }

        [Fact]
        public async Task RadiometryParametersWithinTheOptionsAreReadBack()
        {
            // Radiometry has to be advertised in the capabilities before its configuration calls
            // are relied on.
            Assert.True((await thermal.GetServiceCapabilitiesAsync()).Capabilities.Radiometry);
            RadiometryGlobalParameterOptions options = (await thermal.GetRadiometryConfigurationOptionsAsync(Source)).ConfigurationOptions.RadiometryGlobalParameterOptions;
            // Humidity is set to the option maximum, the edge of the allowed range, and its
            // Specified flag marks the optional value as present.
            var parameters = new RadiometryGlobalParameters
            {
                ReflectedAmbientTemperature = 300, Emissivity = 0.8f, DistanceToObject = 25,
                RelativeHumidity = options.RelativeHumidity.Max, RelativeHumiditySpecified = true,
            };

            await thermal.SetRadiometryConfigurationAsync(Source, new RadiometryConfiguration { RadiometryGlobalParameters = parameters });

            RadiometryGlobalParameters read = (await thermal.GetRadiometryConfigurationAsync(Source)).Configuration.RadiometryGlobalParameters;
            Assert.Equal(0.8f, read.Emissivity);
            Assert.Equal(25, read.DistanceToObject);
            Assert.Equal(options.RelativeHumidity.Max, read.RelativeHumidity);
        }

        [Fact]
        public async Task UnknownSourceAndPaletteOutsideTheOptionsFault()
        {
            // Only the subcode's local name is compared, not its namespace.
            OnvifFaultException source = await Assert.ThrowsAsync<OnvifFaultException>(() => thermal.GetConfigurationAsync("VideoSource_9"));
            Assert.Equal("NoSource", source.Subcode.Name);

            var configuration = new Configuration { ColorPalette = new ColorPalette { token = "Palette_9", Type = "Iron", Name = "X" }, Polarity = Polarity.WhiteHot };
            OnvifFaultException palette = await Assert.ThrowsAsync<OnvifFaultException>(() => thermal.SetConfigurationAsync(Source, configuration));
            Assert.Equal("InvalidArgVal", palette.Subcode.Name);
        }
    }
}
