/*
 * Exercises the device IO service with DeviceIOPortClient on the shared DeviceFixture device.
 * Relay and digital input settings, a serial port and the audio output configuration are set and
 * then read back, and the video and audio outputs and sources are listed. The relay test also
 * reads through the event service and the device service, checking that a change made through
 * device IO shows up there too. A final test sends an unknown relay token and checks the fault.
 */
using System.Linq;
using System.Threading.Tasks;
using SharpOnvifClient.DeviceIO;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifClient.Events;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The device IO jobs through DeviceIOPortClient against the stand-in device.
    /// </summary>
    public class DeviceIOClientTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture fixture;
        private readonly DeviceIOPortClient io;

        public DeviceIOClientTests(DeviceFixture fixture)
        {
            this.fixture = fixture;
            // BaseUri is joined to the service path by plain concatenation, so it has to end with
            // a slash.
            io = new DeviceIOPortClient(fixture.Device.BaseUri + "onvif/deviceio_service", DeviceFixture.User, DeviceFixture.Password);
        }

        [Fact]
        public async Task RelaySettingsAndStateSetThroughDeviceIOReachTheDeviceServiceRelay()
        {
            // Monostable with a delay of PT5S, an ISO 8601 duration of five seconds.
            var settings = new RelayOutputSettings { Mode = RelayMode.Monostable, DelayTime = "PT5S", IdleState = RelayIdleState.open };
            await io.SetRelayOutputSettingsAsync(new RelayOutput { token = "relay1", Properties = settings });
            // The state is read back through the event service, the only place that reports it.
            var events = new EventPortTypeClient(fixture.Device.BaseUri + "onvif/event_service", DeviceFixture.User, DeviceFixture.Password);
            // The subscription is opened before the state is set, so the state change lands in its
            // queue.
            string address = (await events.CreatePullPointSubscriptionAsync(null, "PT60S", null, null)).SubscriptionReference.Address.Value;
            await io.SetRelayOutputStateAsync("relay1", RelayLogicalState.active);
            // Exactly one message is expected, the relay change; PT5S is how long the pull may
            // wait and 10 is the most messages it may return.
            NotificationMessageHolderType message = Assert.Single((await new PullPointSubscriptionClient(address, DeviceFixture.User, DeviceFixture.Password).PullMessagesAsync("PT5S", 10, null)).NotificationMessage);
            // The message is matched as raw XML text, so the check depends on the Name attribute
            // coming before Value.
            Assert.Contains("Name=\"LogicalState\" Value=\"active\"", message.Message.Any.Single().OuterXml);

            Assert.Equal("PT5S", (await io.GetRelayOutputsAsync()).RelayOutputs.Single(r => r.token == "relay1").Properties.DelayTime);
            var device = new DeviceClient(fixture.Device.DeviceServiceUri, DeviceFixture.User, DeviceFixture.Password);
            // The same relay read through the device service must show the mode and idle state
            // that were written through device IO.
            RelayOutputSettings read = (await device.GetRelayOutputsAsync()).RelayOutputs.Single(r => r.token == "relay1").Properties;
            Assert.Equal(RelayMode.Monostable, read.Mode);
            Assert.Equal(RelayIdleState.open, read.IdleState);
        }

        [Fact]
        public async Task DigitalInputIdleStateSetIsReadBack()
        {
            // IdleStateSpecified has to be true, or XmlSerializer does not send IdleState.
            await io.SetDigitalInputConfigurationsAsync(new[] { new DigitalInput { token = "DigitalInput_1", IdleState = DigitalIdleState.open, IdleStateSpecified = true } });

            DigitalInput input = (await io.GetDigitalInputsAsync()).DigitalInputs.Single(d => d.token == "DigitalInput_1");
            Assert.Equal(DigitalIdleState.open, input.IdleState);
        }

        [Fact]
        public async Task SerialPortIsConfiguredAndLoopsACommandBack()
        {
            string port = Assert.Single((await io.GetSerialPortsAsync()).SerialPort).token;
            // Reading the configuration, changing only the baud rate and writing it back keeps
            // every other field as the device reported it.
            SerialPortConfiguration configuration = (await io.GetSerialPortConfigurationAsync(port)).SerialPortConfiguration;
            configuration.BaudRate = 19200;
            await io.SetSerialPortConfigurationAsync(configuration, false);
            Assert.Equal(19200, (await io.GetSerialPortConfigurationAsync(port)).SerialPortConfiguration.BaudRate);

            byte[] command = { 0x01, 0x03, 0x00, 0x10 };
            // SerialData.Item takes either bytes or a string; both forms are sent with a PT1S
            // timeout and must come back unchanged, bytes as bytes and text as text.
            SerialData reply = (await io.SendReceiveSerialCommandAsync(port, new SerialData { Item = command }, "PT1S", null, null)).SerialData;
            Assert.Equal(command, reply.Item);
            Assert.Equal("ATZ\r", (await io.SendReceiveSerialCommandAsync(port, new SerialData { Item = "ATZ\r" }, "PT1S", null, null)).SerialData.Item);
        }

        [Fact]
        public async Task VideoAndAudioOutputsAndSourcesAreListed()
        {
            VideoOutput output = Assert.Single((await io.GetVideoOutputsAsync()).VideoOutputs);
            Assert.Equal("Pane_1", Assert.Single(output.Layout.PaneLayout).Pane);
            Assert.Equal(1080, output.Resolution.Height);
            Assert.Equal("AudioOutput_1", Assert.Single((await io.GetAudioOutputsAsync()).Token));
            Assert.Equal("AudioSource_1", Assert.Single((await io.GetAudioSourcesAsync()).Token));
        }

        [Fact]
        public async Task AudioOutputConfigurationWithinItsOptionsIsSetAndReadBack()
        {
            // The VideoSources count in the service capabilities has to match the number of video
            // source tokens the service lists.
            Assert.Equal((await io.GetServiceCapabilitiesAsync()).Capabilities.VideoSources, (await io.GetVideoSourcesAsync()).Token.Length);
            AudioOutputConfigurationOptions options = (await io.GetAudioOutputConfigurationOptionsAsync("AudioOutput_1", null)).AudioOutputOptions;
            AudioOutputConfiguration configuration = (await io.GetAudioOutputConfigurationAsync("AudioOutput_1", null)).AudioOutputConfiguration;
            // Both values are taken from the reported options, the top of the output level range
            // and the first send primacy, so the configuration stays within what the device
            // allows.
            configuration.OutputLevel = options.OutputLevelRange.Max;
            configuration.SendPrimacy = options.SendPrimacyOptions.First();

            await io.SetAudioOutputConfigurationAsync(configuration, false, null);

            AudioOutputConfiguration read = (await io.GetAudioOutputConfigurationAsync("AudioOutput_1", null)).AudioOutputConfiguration;
            Assert.Equal(options.OutputLevelRange.Max, read.OutputLevel);
            Assert.Equal(options.SendPrimacyOptions.First(), read.SendPrimacy);
        }

        [Fact]
        public async Task UnknownRelayTokenFaults()
        {
            // relay9 is not a relay on the device, so the fault's subcode names the rejected
            // argument as RelayToken.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => io.SetRelayOutputStateAsync("relay9", RelayLogicalState.active));

            Assert.Equal("RelayToken", fault.Subcode.Name);
        }
    }
}
