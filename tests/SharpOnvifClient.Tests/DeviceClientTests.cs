using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The device management jobs through DeviceClient against the stand-in device.
    /// </summary>
    public class DeviceClientTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture fixture;

        public DeviceClientTests(DeviceFixture fixture) => this.fixture = fixture;

        private DeviceClient Client(string password = DeviceFixture.Password) =>
            new DeviceClient(fixture.Device.DeviceServiceUri, DeviceFixture.User, password);

        [Fact]
        public async Task DeviceInformationIsRead()
        {
            GetDeviceInformationResponse info = await Client().GetDeviceInformationAsync(new GetDeviceInformationRequest());

            Assert.Equal("StandIn", info.Manufacturer);
            Assert.Equal("OnvifDevice", info.Model);
            Assert.Equal("SI-0001", info.SerialNumber);
        }

        [Fact]
        public async Task HostnameSetIsReadBack()
        {
            await Client().SetHostnameAsync(new SetHostnameRequest("camera-7"));

            GetHostnameResponse hostname = await Client().GetHostnameAsync(new GetHostnameRequest());

            Assert.Equal("camera-7", hostname.HostnameInformation.Name);
            Assert.False(hostname.HostnameInformation.FromDHCP);
        }

        [Fact]
        public async Task UsersAreCreatedListedAndDeleted()
        {
            DeviceClient client = Client();
            await client.CreateUsersAsync(new CreateUsersRequest(new[]
            {
                new User { Username = "operator1", Password = "pw1", UserLevel = UserLevel.Operator },
                new User { Username = "viewer1", Password = "pw2", UserLevel = UserLevel.User },
            }));

            User[] listed = (await client.GetUsersAsync(new GetUsersRequest())).User;
            Assert.Contains(listed, u => u.Username == "operator1" && u.UserLevel == UserLevel.Operator);
            Assert.Contains(listed, u => u.Username == "viewer1" && u.UserLevel == UserLevel.User);

            await client.DeleteUsersAsync(new DeleteUsersRequest(new[] { "operator1", "viewer1" }));
            User[] left = (await client.GetUsersAsync(new GetUsersRequest())).User;
            Assert.Equal(new[] { DeviceFixture.User }, left.Select(u => u.Username));
        }

        [Fact]
        public async Task ServicesNameTheDeviceServiceOnTheDevice()
        {
            Service[] services = (await Client().GetServicesAsync(false)).Service;

            Service device = Assert.Single(services, s => s.Namespace == "http://www.onvif.org/ver10/device/wsdl");
            Assert.Equal(fixture.Device.DeviceServiceUri, device.XAddr);
            Assert.Equal(2, device.Version.Major);
        }

        [Fact]
        public async Task CapabilitiesDescribeTheDevice()
        {
            Capabilities capabilities = (await Client().GetCapabilitiesAsync(new GetCapabilitiesRequest(new[] { CapabilityCategory.All }))).Capabilities;

            Assert.Equal(fixture.Device.DeviceServiceUri, capabilities.Device.XAddr);
            Assert.Equal(2, capabilities.Device.System.SupportedVersions.Single().Major);
            Assert.False(capabilities.Device.Security.TLS12);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedWithNotAuthorized()
        {
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(
                () => Client("wrong").GetDeviceInformationAsync(new GetDeviceInformationRequest()));

            Assert.Equal("NotAuthorized", fault.Subcode.Name);
            Assert.Equal("http://www.onvif.org/ver10/error", fault.Subcode.Namespace);
        }

        [Fact]
        public async Task ErrorStatusWithAnHtmlPageEndsInHttpRequestException()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task server = Task.Run(async () =>
            {
                using TcpClient peer = await listener.AcceptTcpClientAsync();
                NetworkStream stream = peer.GetStream();
                byte[] buffer = new byte[65536];
                string request = string.Empty;
                while (!request.Contains("Envelope>"))
                {
                    request += Encoding.UTF8.GetString(buffer, 0, await stream.ReadAsync(buffer));
                }
                string page = "<!DOCTYPE html><html><body>Service Unavailable</body></html>";
                await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 503 Service Unavailable\r\nContent-Type: text/html\r\nContent-Length: " + page.Length + "\r\nConnection: close\r\n\r\n" + page));
            });
            string uri = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/onvif/device_service";

            HttpRequestException error = await Assert.ThrowsAsync<HttpRequestException>(
                () => new DeviceClient(uri, DeviceFixture.User, DeviceFixture.Password).GetDeviceInformationAsync(new GetDeviceInformationRequest()));

            Assert.Equal(HttpStatusCode.ServiceUnavailable, error.StatusCode);
            await server;
            listener.Stop();
        }
    }
}
