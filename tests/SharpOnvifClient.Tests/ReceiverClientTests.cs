/*
 * Runs one receiver through its life on the receiver service: create, reconfigure, switch mode,
 * delete. The receiver's mode decides its reported state. NeverConnect gives NotConnected and
 * AlwaysConnect gives Connected. Once deleted, its token is refused.
 */
using System;
using System.Threading.Tasks;
using SharpOnvifClient.Receiver;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The receiver job through ReceiverPortClient against the stand-in device.
    /// </summary>
    public class ReceiverClientTests : IClassFixture<DeviceFixture>
    {
        private readonly ReceiverPortClient receivers;
        private readonly string streamUri;

        public ReceiverClientTests(DeviceFixture fixture)
        {
            receivers = new ReceiverPortClient(fixture.Device.BaseUri + "onvif/receiver_service", DeviceFixture.User, DeviceFixture.Password);
            // This is the RTSP stream prefix of the device's own media service. Appending a
            // profile token gives a stream URI that the receiver can point at.
            streamUri = "rtsp://" + new Uri(fixture.Device.BaseUri).Authority + "/stream/";
        }

        [Fact]
        public async Task ReceiverIsCreatedConfiguredConnectedAndDeleted()
        {
            var configuration = new ReceiverConfiguration
            {
                Mode = ReceiverMode.NeverConnect,
                MediaUri = streamUri + "Profile_1",
                StreamSetup = new StreamSetup { Stream = StreamType.RTPUnicast, Transport = new Transport { Protocol = TransportProtocol.RTSP } },
            };
            // The type name is qualified because, inside SharpOnvifClient.Tests, the plain name
            // Receiver resolves to the namespace SharpOnvifClient.Receiver first.
            SharpOnvifCommon.Onvif.Receiver receiver = (await receivers.CreateReceiverAsync(configuration)).Receiver;
            Assert.Equal(ReceiverMode.NeverConnect, receiver.Configuration.Mode);

            configuration.MediaUri = streamUri + "Profile_2";
            // Reusing the same configuration object with only MediaUri changed shows that
            // reconfiguration replaces the stored URI.
            await receivers.ConfigureReceiverAsync(receiver.Token, configuration);
            Assert.Equal(streamUri + "Profile_2", (await receivers.GetReceiverAsync(receiver.Token)).Receiver.Configuration.MediaUri);
            Assert.Equal(ReceiverState.NotConnected, (await receivers.GetReceiverStateAsync(receiver.Token)).ReceiverState.State);

            await receivers.SetReceiverModeAsync(receiver.Token, ReceiverMode.AlwaysConnect);
            // Switching the mode alone is enough to change the reported state.
            Assert.Equal(ReceiverState.Connected, (await receivers.GetReceiverStateAsync(receiver.Token)).ReceiverState.State);

            await receivers.DeleteReceiverAsync(receiver.Token);
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => receivers.GetReceiverAsync(receiver.Token));
            // A deleted token faults with subcode UnknownToken, not an empty reply.
            Assert.Equal("UnknownToken", fault.Subcode.Name);
        }
    }
}
