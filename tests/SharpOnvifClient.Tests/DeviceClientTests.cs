/*
 * Exercises the device management service over SOAP with DeviceClient. Each test calls set
 * operations and then reads the values back or checks the fault the device returns. Most tests
 * share the DeviceFixture device, so users, scopes and other settings a test leaves behind are
 * seen by the tests after it. The clock, backup and factory-default test builds its own
 * StandInDevice instead. The last test swaps the device for a raw TCP listener to see how an error
 * reply that is not SOAP reaches the caller.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using OnvifDevice;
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

        /// <summary>
        /// Builds a fresh client for each call; the password parameter lets the wrong-password test
        /// reuse the same endpoint and user.
        /// </summary>
        private DeviceClient Client(string password = DeviceFixture.Password) =>
            new DeviceClient(fixture.Device.DeviceServiceUri, DeviceFixture.User, password);

        [Fact]
        public async Task DeviceInformationIsRead()
        {
            // These identity values are not set by any test, so they are compared against the
            // device's fixed literals.
            GetDeviceInformationResponse info = await Client().GetDeviceInformationAsync(new GetDeviceInformationRequest());

            Assert.Equal("StandIn", info.Manufacturer);
            Assert.Equal("OnvifDevice", info.Model);
            Assert.Equal("SI-0001", info.SerialNumber);
        }

        [Fact]
        public async Task HostnameSetIsReadBack()
        {
            // One client sets the hostname and a separate client reads it, so the value has to be
            // held by the device.
            await Client().SetHostnameAsync(new SetHostnameRequest("camera-7"));

            GetHostnameResponse hostname = await Client().GetHostnameAsync(new GetHostnameRequest());

            Assert.Equal("camera-7", hostname.HostnameInformation.Name);
            // A hostname set by request is expected to be reported as manual, with FromDHCP false.
            Assert.False(hostname.HostnameInformation.FromDHCP);
        }

        [Fact]
        public async Task UsersAreCreatedListedAndDeleted()
        {
            DeviceClient client = Client();
            // Two users at different levels, so the read-back can tell the levels apart.
            await client.CreateUsersAsync(new CreateUsersRequest(new[]
            {
                new User { Username = "operator1", Password = "pw1", UserLevel = UserLevel.Operator },
                new User { Username = "viewer1", Password = "pw2", UserLevel = UserLevel.User },
            }));

            User[] listed = (await client.GetUsersAsync(new GetUsersRequest())).User;
            Assert.Contains(listed, u => u.Username == "operator1" && u.UserLevel == UserLevel.Operator);
            Assert.Contains(listed, u => u.Username == "viewer1" && u.UserLevel == UserLevel.User);

            // DeleteUsers takes user names, not User objects.
            await client.DeleteUsersAsync(new DeleteUsersRequest(new[] { "operator1", "viewer1" }));
            User[] left = (await client.GetUsersAsync(new GetUsersRequest())).User;
            // This is a sequence comparison, so after the delete the list must hold the fixture's
            // user and nothing else; every other test on the shared device therefore has to delete
            // the users it creates.
            Assert.Equal(new[] { DeviceFixture.User }, left.Select(u => u.Username));
        }

        [Fact]
        public async Task ServicesNameTheDeviceServiceOnTheDevice()
        {
            // Passing true also requests each service's capabilities, which the events check below
            // reads.
            Service[] services = (await Client().GetServicesAsync(true)).Service;

            // Exactly one entry with the device namespace is allowed, and its XAddr must be the
            // same URI the client called.
            Service device = Assert.Single(services, s => s.Namespace == "http://www.onvif.org/ver10/device/wsdl");
            Assert.Equal(fixture.Device.DeviceServiceUri, device.XAddr);
            Assert.Equal(2, device.Version.Major);
            Service events = services.Single(s => s.Namespace == "http://www.onvif.org/ver10/events/wsdl");
            // Service capabilities come back as an XML element, so the flag is compared as its
            // attribute string.
            Assert.Equal("true", events.Capabilities.GetAttribute("WSPullPointSupport"));
        }

        [Fact]
        public async Task CapabilitiesDescribeTheDevice()
        {
            // CapabilityCategory.All fills Device, Events and Extension in one reply.
            Capabilities capabilities = (await Client().GetCapabilitiesAsync(new GetCapabilitiesRequest(new[] { CapabilityCategory.All }))).Capabilities;

            Assert.Equal(fixture.Device.DeviceServiceUri, capabilities.Device.XAddr);
            Assert.Equal(2, capabilities.Device.System.SupportedVersions.Single().Major);
            Assert.False(capabilities.Device.Security.TLS12);
            // Only each service's XAddr is needed here, so capabilities are not requested.
            Service[] services = (await Client().GetServicesAsync(false)).Service;
            // The GetCapabilities reply and the GetServices list must name the same address for
            // events and for recording; recording sits under Extension.
            Assert.Equal(services.Single(s => s.Namespace == "http://www.onvif.org/ver10/events/wsdl").XAddr, capabilities.Events.XAddr);
            Assert.Equal(services.Single(s => s.Namespace == "http://www.onvif.org/ver10/recording/wsdl").XAddr, capabilities.Extension.Recording.XAddr);
        }

        [Fact]
        public async Task NetworkSettingsAreReadBack()
        {
            DeviceClient client = Client();
            // The first argument of SetDNS and of SetNTP is false, so the servers given become
            // manual entries; the reads below find them in DNSManual and NTPManual.
            await client.SetDNSAsync(false, new[] { "example.org" }, new[] { new OnvifIPAddress { Type = IPType.IPv4, IPv4Address = "192.0.2.53" } });
            await client.SetNTPAsync(false, new[] { new NetworkHost { Type = NetworkHostType.DNS, DNSname = "pool.ntp.org" } });
            // MTUSpecified has to be true because XmlSerializer omits a value-type field whose
            // Specified flag is false, and the device would then never receive the MTU of 1400.
            await client.SetNetworkInterfacesAsync("eth0", new NetworkInterfaceSetConfiguration
            {
                MTU = 1400,
                MTUSpecified = true,
                IPv4 = new IPv4NetworkInterfaceSetConfiguration { Manual = new[] { new PrefixedIPv4Address { Address = "192.0.2.10", PrefixLength = 24 } } },
            });
            await client.AddIPAddressFilterAsync(new IPAddressFilter { IPv4Address = new[] { new PrefixedIPv4Address { Address = "192.0.2.0", PrefixLength = 24 } } });

            Assert.Equal("192.0.2.53", Assert.Single((await client.GetDNSAsync()).DNSInformation.DNSManual).IPv4Address);
            Assert.Equal("pool.ntp.org", Assert.Single((await client.GetNTPAsync()).NTPInformation.NTPManual).DNSname);
            // Interfaces are picked by token, so only the one configured as eth0 is checked.
            OnvifNetworkInterface eth0 = (await client.GetNetworkInterfacesAsync()).NetworkInterfaces.Single(i => i.token == "eth0");
            Assert.Equal(1400, eth0.Info.MTU);
            Assert.Equal("192.0.2.10", Assert.Single(eth0.IPv4.Config.Manual).Address);
            Assert.Equal("192.0.2.0", Assert.Single((await client.GetIPAddressFilterAsync()).IPAddressFilter.IPv4Address).Address);
            // No test sets the wireless status; the alias is whatever the device reports for
            // wlan0.
            Assert.Equal("standin", (await client.GetDot11StatusAsync("wlan0")).Status.ActiveConfigAlias);
        }

        [Fact]
        public async Task ClockBackupAndFactoryDefaultChangeTheDevicesOwnState()
        {
            // This test uses a device of its own, disposed at the end, because the clock change,
            // backup restore and hard factory default would otherwise alter the shared device for
            // the other tests.
            using var device = new StandInDevice(DeviceFixture.User, DeviceFixture.Password);
            device.Start(StandInDevice.FreePort());
            var client = new DeviceClient(device.DeviceServiceUri, DeviceFixture.User, DeviceFixture.Password);
            // Manual mode with a fixed date and time; the false argument is the daylight-saving
            // flag of SetSystemDateAndTime.
            await client.SetSystemDateAndTimeAsync(SetDateTimeType.Manual, false, new OnvifTimeZone { TZ = "CET-1" },
                new OnvifDateTime { Date = new Date { Year = 2030, Month = 5, Day = 6 }, Time = new Time { Hour = 7, Minute = 8, Second = 9 } });

            SystemDateTime clock = (await client.GetSystemDateAndTimeAsync()).SystemDateAndTime;
            Assert.Equal("CET-1", clock.TimeZone.TZ);
            // The time passed is UTC, so the year, month, day and hour set above come back
            // unshifted in UTCDateTime even though the zone is CET-1; minutes and seconds are not
            // compared.
            Assert.Equal((2030, 5, 6, 7), (clock.UTCDateTime.Date.Year, clock.UTCDateTime.Date.Month, clock.UTCDateTime.Date.Day, clock.UTCDateTime.Time.Hour));

            // The backup is taken before the rename, so restoring it brings back the hostname the
            // new device started with.
            BackupFile[] backup = (await client.GetSystemBackupAsync()).BackupFiles;
            await client.SetHostnameAsync("renamed");
            await client.RestoreSystemAsync(backup);
            Assert.Equal("standin-device", (await client.GetHostnameAsync()).HostnameInformation.Name);

            // A hard factory default is expected to reset the zone to UTC0 and drop the manual
            // date, so the year returns to the current UTC year; the reset is also expected to
            // appear in the system log.
            await client.SetSystemFactoryDefaultAsync(FactoryDefaultType.Hard);
            clock = (await client.GetSystemDateAndTimeAsync()).SystemDateAndTime;
            Assert.Equal("UTC0", clock.TimeZone.TZ);
            Assert.Equal(DateTime.UtcNow.Year, clock.UTCDateTime.Date.Year);
            Assert.Contains("Hard factory default.", (await client.GetSystemLogAsync(SystemLogType.System)).SystemLog.String);
        }

        [Fact]
        public async Task ScopesAndDiscoveryModeAreReadBackAndFixedScopesStay()
        {
            DeviceClient client = Client();
            // Adding two scopes and removing one lets the read-back show both an addition and a
            // removal.
            await client.SetScopesAsync(new[] { "onvif://www.onvif.org/location/hall", "onvif://www.onvif.org/name/Gate" });
            await client.RemoveScopesAsync(new[] { "onvif://www.onvif.org/name/Gate" });
            await client.SetDiscoveryModeAsync(DiscoveryMode.NonDiscoverable);

            OnvifScope[] scopes = (await client.GetScopesAsync()).Scopes;
            Assert.Contains(scopes, s => s.ScopeItem == "onvif://www.onvif.org/location/hall" && s.ScopeDef == ScopeDefinition.Configurable);
            Assert.DoesNotContain(scopes, s => s.ScopeItem == "onvif://www.onvif.org/name/Gate");
            Assert.Equal(DiscoveryMode.NonDiscoverable, (await client.GetDiscoveryModeAsync()).DiscoveryMode);
            // The hardware scope is held by the device as fixed, so removing it must be refused
            // with the FixedScope subcode rather than ignored.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(
                () => client.RemoveScopesAsync(new[] { "onvif://www.onvif.org/hardware/StandIn" }));
            Assert.Equal("FixedScope", fault.Subcode.Name);
        }

        [Fact]
        public async Task ChangedPasswordLogsInAndAccessSettingsAreReadBack()
        {
            DeviceClient client = Client();
            // The user is created with one password and then changed to another through SetUser,
            // so both logins can be tried.
            await client.CreateUsersAsync(new[] { new User { Username = "changer", Password = "old-pw", UserLevel = UserLevel.Operator } });
            await client.SetUserAsync(new[] { new User { Username = "changer", Password = "new-pw", UserLevel = UserLevel.Operator } });

            // A client using the new credentials has to get through, and one using the old
            // password must fault.
            await new DeviceClient(fixture.Device.DeviceServiceUri, "changer", "new-pw").GetDeviceInformationAsync();
            await Assert.ThrowsAsync<OnvifFaultException>(() => new DeviceClient(fixture.Device.DeviceServiceUri, "changer", "old-pw").GetDeviceInformationAsync());
            // Removing the temporary user leaves only the fixture user, which
            // UsersAreCreatedListedAndDeleted expects.
            await client.DeleteUsersAsync(new[] { "changer" });

            await client.SetUserRoleAsync(new UserRole { Name = "Installer", Description = "Sets cameras up" });
            // Only the first argument is checked below, where it is read back as MinLen.
            await client.SetPasswordComplexityConfigurationAsync(10, 1, 1, 0, true, false);
            await client.SetRemoteUserAsync(new RemoteUser { Username = "remote", Password = "pw" });
            Assert.Equal("Sets cameras up", Assert.Single((await client.GetUserRolesAsync("Installer")).UserRole).Description);
            Assert.Equal(10, (await client.GetPasswordComplexityConfigurationAsync()).MinLen);
            Assert.Equal("remote", (await client.GetRemoteUserAsync()).RemoteUser.Username);
        }

        [Fact]
        public async Task CertificateSignedForTheDevicesKeyIsLoadedAndDescribed()
        {
            DeviceClient client = Client();
            // The device creates the certificate under ID tls-1, valid from now for two years; its
            // DER bytes are parsed locally to confirm the subject came through unchanged.
            Certificate created = (await client.CreateCertificateAsync("tls-1", "CN=camera.local, O=StandIn", DateTime.UtcNow, DateTime.UtcNow.AddYears(2))).NvtCertificate;
            using X509Certificate2 selfSigned = X509CertificateLoader.LoadCertificate(created.Certificate1.Data);
            Assert.Equal("CN=camera.local, O=StandIn", selfSigned.Subject);

            using RSA caKey = RSA.Create(2048);
            using X509Certificate2 ca = new CertificateRequest("CN=Test CA", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddYears(1));
            // The device builds a PKCS#10 request from the key behind tls-1 with a new subject.
            // The test's own CA then signs that request with serial number 7, so the signed
            // certificate carries the device's key.
            byte[] csr = (await client.GetPkcs10RequestAsync("tls-1", "CN=camera.example", null)).Pkcs10Request.Data;
            using X509Certificate2 signed = CertificateRequest.LoadSigningRequest(csr, HashAlgorithmName.SHA256)
                .Create(ca.SubjectName, X509SignatureGenerator.CreateForRSA(caKey, RSASignaturePadding.Pkcs1), DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddYears(1), new byte[] { 7 });
            // The CA certificate is loaded as ca-1, the ID the 802.1X configuration below refers
            // to.
            await client.LoadCACertificatesAsync(new[] { new Certificate { CertificateID = "ca-1", Certificate1 = new BinaryData { Data = ca.RawData } } });
            // The CA-signed certificate is loaded as tls-2 and switched on, and tls-1 is deleted
            // afterwards.
            await client.LoadCertificatesAsync(new[] { new Certificate { CertificateID = "tls-2", Certificate1 = new BinaryData { Data = signed.RawData } } });
            await client.SetCertificatesStatusAsync(new[] { new CertificateStatus { CertificateID = "tls-2", Status = true } });
            await client.CreateDot1XConfigurationAsync(new Dot1XConfiguration { Dot1XConfigurationToken = "wired", Identity = "camera", EAPMethod = 13, CACertificateID = new[] { "ca-1" } });
            await client.DeleteCertificatesAsync(new[] { "tls-1" });

            // The device parses tls-2 and must report the test CA as issuer and the subject asked
            // for in the signing request.
            CertificateInformation information = (await client.GetCertificateInformationAsync("tls-2")).CertificateInformation;
            Assert.Equal(("CN=Test CA", "CN=camera.example"), (information.IssuerDN, information.SubjectDN));
            // Finding exactly tls-2 shows that the delete of tls-1 took effect and that no other
            // certificate is on the device.
            Assert.Equal(new[] { "tls-2" }, (await client.GetCertificatesAsync()).NvtCertificate.Select(c => c.CertificateID));
            Assert.Contains((await client.GetCertificatesStatusAsync()).CertificateStatus, s => s.CertificateID == "tls-2" && s.Status);
            Assert.Equal(ca.RawData, Assert.Single((await client.GetCACertificatesAsync()).CACertificate).Certificate1.Data);
            Assert.Equal("camera", (await client.GetDot1XConfigurationAsync("wired")).Dot1XConfiguration.Identity);
        }

        [Fact]
        public async Task StorageLocationAndAuxiliaryCommandAreServed()
        {
            DeviceClient client = Client();
            // Create returns the token the device assigned; the later set, get and delete all use
            // it.
            string token = (await client.CreateStorageConfigurationAsync(new StorageConfigurationData { type = "NFS", LocalPath = "/rec", StorageUri = "nfs://192.0.2.5/rec" })).Token;
            await client.SetStorageConfigurationAsync(new StorageConfiguration { token = token, Data = new StorageConfigurationData { type = "CIFS", LocalPath = "/rec", StorageUri = "smb://192.0.2.5/rec" } });
            // lat and lon need their Specified flags set, or XmlSerializer leaves them out of the
            // request.
            await client.SetGeoLocationAsync(new[] { new LocationEntity { Entity = "VideoSource", Token = "vs0", GeoLocation = new GeoLocation { lat = 59.3, latSpecified = true, lon = 18.1, lonSpecified = true } } });

            Assert.Equal("smb://192.0.2.5/rec", (await client.GetStorageConfigurationAsync(token)).StorageConfiguration.Data.StorageUri);
            Assert.Equal(59.3, Assert.Single((await client.GetGeoLocationAsync()).Location).GeoLocation.lat);
            // The device answers with the command text itself, so the response equals the request.
            Assert.Equal("tt:Wiper|On", (await client.SendAuxiliaryCommandAsync("tt:Wiper|On")).AuxiliaryCommandResponse);

            await client.DeleteStorageConfigurationAsync(token);
            await client.DeleteGeoLocationAsync(new[] { new LocationEntity { Entity = "VideoSource", Token = "vs0" } });
            // An empty list can come back as a null array, so null is replaced with an empty array
            // before Assert.Empty, which does not accept null.
            Assert.Empty((await client.GetStorageConfigurationsAsync()).StorageConfigurations ?? new StorageConfiguration[0]);
            Assert.Empty((await client.GetGeoLocationAsync()).Location ?? new LocationEntity[0]);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedWithNotAuthorized()
        {
            // The same user with a bad password; the refusal reaches the caller as
            // OnvifFaultException.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(
                () => Client("wrong").GetDeviceInformationAsync(new GetDeviceInformationRequest()));

            Assert.Equal("NotAuthorized", fault.Subcode.Name);
            // The subcode is checked both by name and by the ONVIF error namespace.
            Assert.Equal("http://www.onvif.org/ver10/error", fault.Subcode.Namespace);
        }

        [Fact]
        public async Task ErrorStatusWithAnHtmlPageEndsInHttpRequestException()
        {
            // Port 0 lets the OS choose a free loopback port, which is read back below from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A one-shot server that accepts a single connection and answers the SOAP request with
            // a 503 status and an HTML page.
            Task server = Task.Run(async () =>
            {
                using TcpClient peer = await listener.AcceptTcpClientAsync();
                NetworkStream stream = peer.GetStream();
                byte[] buffer = new byte[65536];
                string request = string.Empty;
                // Reads chunks until the text Envelope> appears, which the closing tag of the SOAP
                // envelope contains, so the whole request is in before the reply is written.
                while (!request.Contains("Envelope>"))
                {
                    request += Encoding.UTF8.GetString(buffer, 0, await stream.ReadAsync(buffer));
                }
                string page = "<!DOCTYPE html><html><body>Service Unavailable</body></html>";
                // Content-Length uses page.Length, which equals the byte count because the page is
                // plain ASCII; Connection: close ends the exchange after this one reply.
                await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 503 Service Unavailable\r\nContent-Type: text/html\r\nContent-Length: " + page.Length + "\r\nConnection: close\r\n\r\n" + page));
            });
            string uri = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/onvif/device_service";

            // Because the body is HTML rather than a SOAP envelope, the error reaches the caller
            // as HttpRequestException carrying the status code, not as OnvifFaultException.
            HttpRequestException error = await Assert.ThrowsAsync<HttpRequestException>(
                () => new DeviceClient(uri, DeviceFixture.User, DeviceFixture.Password).GetDeviceInformationAsync(new GetDeviceInformationRequest()));

            Assert.Equal(HttpStatusCode.ServiceUnavailable, error.StatusCode);
            // Awaiting the server task rethrows any exception raised inside it, so a server-side
            // failure also fails the test.
            await server;
            listener.Stop();
        }
    }
}
