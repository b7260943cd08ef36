/*
 * Exercises the media and media2 services of the device behind DeviceFixture. Many tests write
 * through one service and read through the other, which shows that both share one set of profiles,
 * configurations, OSDs and clips. Helpers build a fresh client per call from BaseUri plus the
 * service path. xUnit shares one fixture across the class, so these tests also share device state.
 * Tests that add items delete them, so later reads that expect a single item or null stay true.
 */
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

        /// <summary>
        /// A new client on each call is cheap here and keeps no state between calls. Every call
        /// carries the same credentials.
        /// </summary>
        private MediaClient Media() => new MediaClient(fixture.Device.BaseUri + "onvif/media_service", DeviceFixture.User, DeviceFixture.Password);

        private Media2Client Media2() => new Media2Client(fixture.Device.BaseUri + "onvif/media2_service", DeviceFixture.User, DeviceFixture.Password);

        [Fact]
        public async Task ProfilesAndAStreamUriAreRead()
        {
            // The device holds a single profile named MainStream here, whose video source bounds
            // are 1920 wide.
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
            Media2Client media2 = Media2();
            // Passing null as the configuration token with profile Profile_1 selects by profile.
            // Single throws unless exactly one configuration comes back.
            VideoEncoder2Configuration configuration = (await media2.GetVideoEncoderConfigurationsAsync(null, "Profile_1")).Configurations.Single();
            configuration.Resolution = new VideoResolution2 { Width = 1280, Height = 720 };
            configuration.Quality = 3;

            await media2.SetVideoEncoderConfigurationAsync(configuration);

            // Here the configuration token is given and the profile is null, so the read finds the
            // configuration just written.
            VideoEncoder2Configuration read = (await media2.GetVideoEncoderConfigurationsAsync(configuration.token, null)).Configurations.Single();
            Assert.Equal(1280, read.Resolution.Width);
            Assert.Equal(720, read.Resolution.Height);
            Assert.Equal(3, read.Quality);
        }

        [Fact]
        public async Task ConfigurationSetThroughMediaIsReadThroughMedia2()
        {
            AudioEncoderConfiguration configuration = (await Media().GetAudioEncoderConfigurationAsync("AudioEncoderConfig_1")).Configuration;
            configuration.Encoding = AudioEncoding.AAC;
            configuration.Bitrate = 32;

            await Media().SetAudioEncoderConfigurationAsync(configuration, true);

            AudioEncoder2Configuration read = (await Media2().GetAudioEncoderConfigurationsAsync(configuration.token, null)).Configurations.Single();
            // An encoding set as the media AAC value is reported by media2 under the name
            // MP4A-LATM. The bitrate of 32 passes through unchanged.
            Assert.Equal("MP4A-LATM", read.Encoding);
            Assert.Equal(32, read.Bitrate);
            // The mapped encoding name must also be among the media2 options for the same
            // configuration.
            Assert.Contains((await Media2().GetAudioEncoderConfigurationOptionsAsync(configuration.token, null)).Options, o => o.Encoding == read.Encoding);

            // An unknown configuration token comes back as an OnvifFaultException with subcode
            // NoConfig.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => Media().GetVideoSourceConfigurationAsync("NoSuchConfiguration"));
            Assert.Equal("NoConfig", fault.Subcode.Name);
        }

        [Fact]
        public async Task ProfileMadeThroughMedia2IsChangedThroughBothAndDeleted()
        {
            string token = (await Media2().CreateProfileAsync("Door", new[] { new ConfigurationRef { Type = "VideoSource" } })).Token;
            await Media().AddAudioSourceConfigurationAsync(token, "AudioSourceConfig_1");
            await Media2().AddConfigurationAsync(token, null, new[] { new ConfigurationRef { Type = "Metadata", Token = "MetadataConfig_1" } });
            await Media2().RemoveConfigurationAsync(token, new[] { new ConfigurationRef { Type = "VideoSource" } });

            Profile profile = (await Media().GetProfileAsync(token)).Profile;
            Assert.Null(profile.VideoSourceConfiguration);
            Assert.Equal("AudioSourceConfig_1", profile.AudioSourceConfiguration.token);
            // The metadata configuration, added through media2, shows through media with a use
            // count of 1.
            Assert.Equal(1, profile.MetadataConfiguration.UseCount);
            // Asking media2 for type All fills in every configuration of the profile, including
            // the metadata one.
            Assert.Equal("MetadataConfig_1", Assert.Single((await Media2().GetProfilesAsync(token, new[] { "All" })).Profiles).Configurations.Metadata.token);

            await Media2().DeleteProfileAsync(token);
            // After deletion, the media profile list no longer holds the token. The shared device
            // is back to its starting profiles.
            Assert.DoesNotContain((await Media().GetProfilesAsync()).Profiles, p => p.token == token);
        }

        [Fact]
        public async Task StreamingSettingsSetThroughMedia2AreReadBack()
        {
            await Media2().SetVideoSourceModeAsync("VideoSource_1", "VideoSourceMode_2");
            // Exactly one mode of VideoSource_1 is enabled after the switch, and it is
            // VideoSourceMode_2.
            Assert.Equal("VideoSourceMode_2", Assert.Single((await Media().GetVideoSourceModesAsync("VideoSource_1")).VideoSourceModes, m => m.Enabled).token);

            await Media2().SetWebRTCConfigurationsAsync(new[] { new WebRTCConfiguration { SignalingServer = "wss://127.0.0.1/signal", DefaultProfile = "Profile_1", Enabled = true } });
            Assert.Equal("wss://127.0.0.1/signal", Assert.Single((await Media2().GetWebRTCConfigurationsAsync()).WebRTCConfiguration).SignalingServer);

            // The cast gives null the type string for overload resolution. With no token, all
            // multicast audio decoder configurations are listed, and exactly one is expected.
            MulticastAudioDecoderConfiguration decoder = Assert.Single((await Media2().GetMulticastAudioDecoderConfigurationsAsync((string)null)).Configurations);
            decoder.SampleRate = 16;
            await Media2().SetMulticastAudioDecoderConfigurationAsync(decoder);
            Assert.Equal(16, Assert.Single((await Media2().GetMulticastAudioDecoderConfigurationsAsync(decoder.token)).Configurations).SampleRate);

            await Media2().StartMulticastStreamingAsync("Profile_1");
            await Media().SetSynchronizationPointAsync("Profile_1");
            await Media().StopMulticastStreamingAsync("Profile_1");
            // Media and media2 hand out the same snapshot URI for the same profile.
            Assert.Equal((await Media().GetSnapshotUriAsync("Profile_1")).MediaUri.Uri, (await Media2().GetSnapshotUriAsync("Profile_1")).Uri);
        }

        [Fact]
        public async Task OsdAndMaskAreCreatedChangedAndDeleted()
        {
            var osd = new OSDConfiguration
            {
                VideoSourceConfigurationToken = new OSDReference { Value = "VideoSourceConfig_1" },
                Type = OSDType.Text,
                Position = new OSDPosConfiguration { Type = "UpperLeft" },
                TextString = new OSDTextConfiguration { Type = "Plain", PlainText = "Gate" },
            };
            // The token from CreateOSD is stored back into the object, so the same object can be
            // passed to SetOSD and DeleteOSD.
            osd.token = (await Media().CreateOSDAsync(osd, null)).OSDToken;
            osd.TextString.PlainText = "Gate 2";
            await Media2().SetOSDAsync(osd);
            Assert.Equal("Gate 2", (await Media().GetOSDAsync(osd.token, null)).OSD.TextString.PlainText);
            await Media2().DeleteOSDAsync(osd.token);
            // With no OSD left on VideoSourceConfig_1, the device sends no list at all, so OSDs is
            // null rather than an empty array.
            Assert.Null((await Media().GetOSDsAsync("VideoSourceConfig_1")).OSDs);

            var mask = new Mask { ConfigurationToken = "VideoSourceConfig_1", Type = "Color", Enabled = true,
                Polygon = new[] { new Vector { x = 0, xSpecified = true, y = 0, ySpecified = true }, new Vector { x = 0.5f, xSpecified = true, y = 0.5f, ySpecified = true } } };
            // The mask token is stored on the object for the same reason as the OSD token above.
            mask.token = (await Media2().CreateMaskAsync(mask)).Token;
            mask.Enabled = false;
            await Media2().SetMaskAsync(mask);
            Assert.False(Assert.Single((await Media2().GetMasksAsync(null, "VideoSourceConfig_1")).Masks).Enabled);
            await Media2().DeleteMaskAsync(mask.token);
            // Passing no filters lists all masks. Null shows that none remain anywhere on the
            // device.
            Assert.Null((await Media2().GetMasksAsync(null, null)).Masks);
        }

        [Fact]
        public async Task AudioClipIsAddedChangedPlayedAndDeleted()
        {
            var clip = new AudioClip { Name = "Chime", Enabled = true, AudioOutputToken = new[] { "AudioOutput_1" } };
            AddAudioClipResponse added = await Media2().AddAudioClipAsync(null, clip);
            // The upload URI returned for a new clip ends with that clip's token.
            Assert.EndsWith(added.Token, added.UploadUri);
            clip.Name = "Bell";
            await Media2().SetAudioClipAsync(added.Token, clip);
            Assert.Equal("Bell", Assert.Single((await Media2().GetAudioClipsAsync(added.Token)).AudioClipItem).Configuration.Name);

            // Passing true starts the clip and false stops it, as the playing list shows below.
            // Once stopped, the playing list is null.
            await Media2().PlayAudioClipAsync(added.Token, null, true, 2);
            Assert.Equal("Bell", Assert.Single((await Media2().GetPlayingAudioClipsAsync()).PlayingAudioClips).Name);
            await Media2().PlayAudioClipAsync(added.Token, null, false, 0);
            Assert.Null((await Media2().GetPlayingAudioClipsAsync()).PlayingAudioClips);

            string spoken = (await Media2().AddTTSAudioClipAsync(null, new AudioClip { Name = "Welcome" }, new TTSAudio { Content = "Welcome", Language = "en" })).Token;
            // SetEQPreset is only called, and its result is not checked.
            await Media2().SetEQPresetAsync(new EQPreset());
            await Media2().DeleteAudioClipAsync(added.Token);
            // After the first clip is deleted, exactly one clip is left, and it must be the
            // text-to-speech clip.
            Assert.Equal(spoken, Assert.Single((await Media2().GetAudioClipsAsync((string)null)).AudioClipItem).Token);
        }

        [Fact]
        public async Task ServiceCapabilitiesDescribeWhatIsServed()
        {
            var media = (await Media().GetServiceCapabilitiesAsync()).Capabilities;
            Assert.True(media.OSD);
            // The profile limit must cover at least the profiles now present.
            Assert.True(media.ProfileCapabilities.MaximumNumberOfProfiles >= (await Media().GetProfilesAsync()).Profiles.Length);

            var media2 = (await Media2().GetServiceCapabilitiesAsync()).Capabilities;
            Assert.True(media2.Mask);
            // Media2 must list Metadata among the configuration types a profile may hold, which
            // the profile test above depends on.
            Assert.Contains("Metadata", media2.ProfileCapabilities.ConfigurationsSupported);
        }

        [Fact]
        public async Task UnknownProfileTokenFaultReachesTheCaller()
        {
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => Media().GetProfileAsync("NoSuchProfile"));

            // The fault code is Sender and the subcode is NoProfile, both read from the SOAP fault
            // the device returns.
            Assert.Equal("Sender", fault.Code.Name);
            Assert.Equal("NoProfile", fault.Subcode.Name);
        }
    }
}
