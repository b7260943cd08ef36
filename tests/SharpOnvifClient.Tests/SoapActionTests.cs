using System;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using SharpOnvifClient.DeviceIO;
using SharpOnvifClient.Events;
using SharpOnvifClient.Media2;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The action a call goes out under, as a device that dispatches on it reads it from the
    /// content type. The stand-in device dispatches on the body, so a listener here takes the call.
    /// </summary>
    public class SoapActionTests
    {
        [Fact]
        public async Task EachCallGoesOutUnderTheActionOfItsOperation()
        {
            string uri = "http://127.0.0.1:" + OnvifDevice.StandInDevice.FreePort() + "/";
            using var listener = new HttpListener();
            listener.Prefixes.Add(uri);
            listener.Start();

            async Task<string> ActionOf(Func<Task> call)
            {
                // Asking for the next request before sending pairs each call with the request it
                // makes. One request is taken per call, so the calls go one at a time, each
                // awaited in turn.
                Task<HttpListenerContext> next = listener.GetContextAsync();
                Task sent = call();
                HttpListenerContext context = await next;
                context.Response.StatusCode = 500;
                context.Response.Close();
                // The 500 reply makes the client throw. Only the request matters here, so any
                // exception is accepted.
                await Assert.ThrowsAnyAsync<Exception>(() => sent);
                // A quoted parameter value keeps its quotes in Parameters, so they are trimmed
                // before comparing.
                return MediaTypeHeaderValue.Parse(context.Request.ContentType).Parameters.Single(p => p.Name == "action").Value.Trim('"');
            }

            var io = new DeviceIOPortClient(uri);
            string serialAction = await ActionOf(() => io.GetSerialPortConfigurationAsync("serial0"));
            Assert.Equal("http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPortConfiguration", serialAction);
            Assert.Equal(DeviceIO.SoapActions.GetSerialPortConfiguration, serialAction);
            var manager = new SubscriptionManagerClient(uri);
            Assert.Equal("http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/RenewRequest", await ActionOf(() => manager.RenewAsync("PT60S", null)));
            Assert.Equal("http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/UnsubscribeRequest", await ActionOf(() => manager.UnsubscribeAsync(new UnsubscribeRequest())));
            // The pull point's Unsubscribe is expected under the same subscription manager action
            // as above.
            Assert.Equal("http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/UnsubscribeRequest", await ActionOf(() => new PullPointSubscriptionClient(uri).UnsubscribeAsync(new UnsubscribeRequest())));
            var media = new Media2Client(uri);
            Assert.Equal("http://www.onvif.org/ver20/media/wsdl/GetAudioSourceConfigurations", await ActionOf(() => media.GetAudioSourceConfigurationsAsync(null, null)));
            Assert.Equal("http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurationOptions", await ActionOf(() => media.GetVideoSourceConfigurationOptionsAsync(null, null)));
        }
    }
}
