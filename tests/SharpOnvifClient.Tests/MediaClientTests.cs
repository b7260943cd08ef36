using System.Linq;
using System.Threading.Tasks;
using SharpOnvifClient.Media;
using SharpOnvifClient.Media2;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The media and media2 jobs through MediaClient and Media2Client against the stand-in device.
    /// </summary>
    public class MediaClientTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture fixture;

        public MediaClientTests(DeviceFixture fixture) => this.fixture = fixture;

        private MediaClient Media() => new MediaClient(fixture.Device.BaseUri + "onvif/media_service", DeviceFixture.User, DeviceFixture.Password);

        [Fact]
        public async Task ProfilesAndAStreamUriAreRead()
        {
            Profile profile = Assert.Single((await Media().GetProfilesAsync()).Profiles);
            Assert.Equal("MainStream", profile.Name);
            Assert.Equal(1920, profile.VideoSourceConfiguration.Bounds.width);

            var setup = new StreamSetup { Stream = StreamType.RTPUnicast, Transport = new Transport { Protocol = TransportProtocol.RTSP } };
            MediaUri uri = (await Media().GetStreamUriAsync(setup, profile.token)).MediaUri;

            Assert.Equal("rtsp://" + new System.Uri(fixture.Device.BaseUri).Authority + "/stream/" + profile.token, uri.Uri);
        }

        [Fact]
        public async Task Media2EncoderConfigurationSetIsReadBack()
        {
            var media2 = new Media2Client(fixture.Device.BaseUri + "onvif/media2_service", DeviceFixture.User, DeviceFixture.Password);
            VideoEncoder2Configuration configuration = (await media2.GetVideoEncoderConfigurationsAsync(null, "Profile_1")).Configurations.Single();
            configuration.Resolution = new VideoResolution2 { Width = 1280, Height = 720 };
            configuration.Quality = 3;

            await media2.SetVideoEncoderConfigurationAsync(configuration);

            VideoEncoder2Configuration read = (await media2.GetVideoEncoderConfigurationsAsync(configuration.token, null)).Configurations.Single();
            Assert.Equal(1280, read.Resolution.Width);
            Assert.Equal(720, read.Resolution.Height);
            Assert.Equal(3, read.Quality);
        }

        [Fact]
        public async Task UnknownProfileTokenFaultReachesTheCaller()
        {
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => Media().GetProfileAsync("NoSuchProfile"));

            Assert.Equal("Sender", fault.Code.Name);
            Assert.Equal("NoProfile", fault.Subcode.Name);
        }
    }
}
