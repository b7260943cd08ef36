// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The device management service: identity, clock, hostname, scopes, users, network
    /// interface, capabilities and the service list.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";

        private readonly List<DeviceUser> users = new List<DeviceUser>();

        private readonly List<(string Definition, string Item)> scopes = new List<(string, string)>
        {
            ("Fixed", "onvif://www.onvif.org/type/video_encoder"),
            ("Fixed", "onvif://www.onvif.org/hardware/StandIn"),
            ("Configurable", "onvif://www.onvif.org/name/StandIn"),
        };

        // The serial number; app management gives it as the device id that licences are bound to.
        private const string SerialNumber = "SI-0001";

        private string hostname = "standin-device";

        // Relay outputs by token: their settings (mode, delay time, idle state) and logical state.
        private readonly Dictionary<string, Relay> relays = new Dictionary<string, Relay>
        {
            ["relay0"] = new Relay(),
            ["relay1"] = new Relay(),
        };

        /// <summary>
        /// Raised under the device's lock when a relay's logical state is set: relay token, "active" or "inactive".
        /// </summary>
        private event Action<string, string> RelayStateSet;

        private sealed class Relay
        {
            public string Mode = "Bistable", DelayTime = "PT1S", IdleState = "closed", LogicalState = "inactive";
        }

        public sealed record DeviceUser(string Name, string Password, string Level);

        private void AddDeviceService()
        {
            AddService("device_service", Tds, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetDeviceInformation"] = _ => new XElement(Tds + "GetDeviceInformationResponse",
                    new XElement(Tds + "Manufacturer", "StandIn"),
                    new XElement(Tds + "Model", "OnvifDevice"),
                    new XElement(Tds + "FirmwareVersion", "1.0"),
                    new XElement(Tds + "SerialNumber", SerialNumber),
                    new XElement(Tds + "HardwareId", "stand-in")),
                ["GetSystemDateAndTime"] = _ => GetSystemDateAndTime(DateTime.UtcNow),
                ["GetHostname"] = _ => new XElement(Tds + "GetHostnameResponse",
                    new XElement(Tds + "HostnameInformation",
                        new XElement(Tt + "FromDHCP", "false"),
                        new XElement(Tt + "Name", hostname))),
                ["SetHostname"] = SetHostname,
                ["GetScopes"] = _ => new XElement(Tds + "GetScopesResponse",
                    scopes.Select(s => new XElement(Tds + "Scopes",
                        new XElement(Tt + "ScopeDef", s.Definition),
                        new XElement(Tt + "ScopeItem", s.Item)))),
                ["AddScopes"] = request =>
                {
                    scopes.AddRange(request.Elements(Tds + "ScopeItem").Select(e => ("Configurable", e.Value)));
                    return new XElement(Tds + "AddScopesResponse");
                },
                ["GetUsers"] = _ => new XElement(Tds + "GetUsersResponse",
                    users.Select(u => new XElement(Tds + "User",
                        new XElement(Tt + "Username", u.Name),
                        new XElement(Tt + "UserLevel", u.Level)))),
                ["CreateUsers"] = CreateUsers,
                ["DeleteUsers"] = DeleteUsers,
                ["GetNetworkInterfaces"] = _ => new XElement(Tds + "GetNetworkInterfacesResponse",
                    new XElement(Tds + "NetworkInterfaces", new XAttribute("token", "eth0"),
                        new XElement(Tt + "Enabled", "true"),
                        new XElement(Tt + "Info",
                            new XElement(Tt + "Name", "eth0"),
                            new XElement(Tt + "HwAddress", "02:00:00:00:00:01"),
                            new XElement(Tt + "MTU", "1500")),
                        new XElement(Tt + "IPv4",
                            new XElement(Tt + "Enabled", "true"),
                            new XElement(Tt + "Config",
                                new XElement(Tt + "Manual",
                                    new XElement(Tt + "Address", "127.0.0.1"),
                                    new XElement(Tt + "PrefixLength", "8")),
                                new XElement(Tt + "DHCP", "false"))))),
                ["GetCapabilities"] = GetCapabilities,
                ["GetRelayOutputs"] = _ => new XElement(Tds + "GetRelayOutputsResponse",
                    relays.Select(r => new XElement(Tds + "RelayOutputs", RelayOutputContent(r.Key)))),
                ["SetRelayOutputSettings"] = request =>
                {
                    SetRelaySettings(request.Element(Tds + "RelayOutputToken")?.Value, request.Element(Tds + "Properties"));
                    return new XElement(Tds + "SetRelayOutputSettingsResponse");
                },
                ["SetRelayOutputState"] = request =>
                {
                    SetRelayState(request.Element(Tds + "RelayOutputToken")?.Value, request.Element(Tds + "LogicalState")?.Value);
                    return new XElement(Tds + "SetRelayOutputStateResponse");
                },
                ["GetServices"] = _ => new XElement(Tds + "GetServicesResponse",
                    services.Where(s => s.Value.Ns != XNamespace.None).Select(s => new XElement(Tds + "Service",
                        new XElement(Tds + "Namespace", s.Value.Ns.NamespaceName),
                        new XElement(Tds + "XAddr", BaseUri.TrimEnd('/') + s.Key),
                        new XElement(Tds + "Version",
                            new XElement(Tt + "Major", "2"),
                            new XElement(Tt + "Minor", "0"))))),
            });
        }

        private XElement GetSystemDateAndTime(DateTime utc)
        {
            return new XElement(Tds + "GetSystemDateAndTimeResponse",
                new XElement(Tds + "SystemDateAndTime",
                    new XElement(Tt + "DateTimeType", "Manual"),
                    new XElement(Tt + "DaylightSavings", "false"),
                    new XElement(Tt + "TimeZone", new XElement(Tt + "TZ", "UTC0")),
                    new XElement(Tt + "UTCDateTime",
                        new XElement(Tt + "Time",
                            new XElement(Tt + "Hour", utc.Hour),
                            new XElement(Tt + "Minute", utc.Minute),
                            new XElement(Tt + "Second", utc.Second)),
                        new XElement(Tt + "Date",
                            new XElement(Tt + "Year", utc.Year),
                            new XElement(Tt + "Month", utc.Month),
                            new XElement(Tt + "Day", utc.Day)))));
        }

        private XElement SetHostname(XElement request)
        {
            string name = request.Element(Tds + "Name")?.Value;
            if (string.IsNullOrWhiteSpace(name) || name.Any(char.IsWhiteSpace))
            {
                throw new DeviceFault("InvalidHostname", "The requested hostname cannot be accepted.");
            }
            hostname = name;
            return new XElement(Tds + "SetHostnameResponse");
        }

        private XElement CreateUsers(XElement request)
        {
            var created = request.Elements(Tds + "User").Select(u => new DeviceUser(
                u.Element(Tt + "Username")?.Value, u.Element(Tt + "Password")?.Value ?? "", u.Element(Tt + "UserLevel")?.Value)).ToList();
            if (created.Any(u => string.IsNullOrEmpty(u.Name) || users.Any(e => e.Name == u.Name)))
            {
                throw new DeviceFault("UsernameClash", "Username already exists or is empty.");
            }
            users.AddRange(created);
            return new XElement(Tds + "CreateUsersResponse");
        }

        private XElement DeleteUsers(XElement request)
        {
            var names = request.Elements(Tds + "Username").Select(e => e.Value).ToList();
            if (names.Any(n => users.All(u => u.Name != n)))
            {
                throw new DeviceFault("UsernameMissing", "Username not recognized.");
            }
            users.RemoveAll(u => names.Contains(u.Name));
            return new XElement(Tds + "DeleteUsersResponse");
        }

        /// <summary>
        /// The token attribute and tt:Properties of a relay, as tt:RelayOutput holds them.
        /// </summary>
        private object[] RelayOutputContent(string token)
        {
            Relay relay = FindRelay(token);
            return new object[]
            {
                new XAttribute("token", token),
                new XElement(Tt + "Properties",
                    new XElement(Tt + "Mode", relay.Mode),
                    new XElement(Tt + "DelayTime", relay.DelayTime),
                    new XElement(Tt + "IdleState", relay.IdleState)),
            };
        }

        private Relay FindRelay(string token)
        {
            return token != null && relays.TryGetValue(token, out Relay relay)
                ? relay
                : throw new DeviceFault("RelayToken", "Unknown relay token: " + token + ".");
        }

        private void SetRelaySettings(string token, XElement properties)
        {
            Relay relay = FindRelay(token);
            relay.Mode = properties?.Element(Tt + "Mode")?.Value ?? relay.Mode;
            relay.DelayTime = properties?.Element(Tt + "DelayTime")?.Value ?? relay.DelayTime;
            relay.IdleState = properties?.Element(Tt + "IdleState")?.Value ?? relay.IdleState;
        }

        private void SetRelayState(string token, string state)
        {
            Relay relay = FindRelay(token);
            if (state != "active" && state != "inactive")
            {
                throw new DeviceFault("InvalidArgVal", "A relay's logical state is active or inactive.");
            }
            relay.LogicalState = state;
            RelayStateSet?.Invoke(token, state);
        }

        private XElement GetCapabilities(XElement request)
        {
            var categories = request.Elements(Tds + "Category").Select(e => e.Value).ToList();
            bool Wanted(string category) => categories.Count == 0 || categories.Contains("All") || categories.Contains(category);
            var capabilities = new XElement(Tds + "Capabilities");
            if (Wanted("Device"))
            {
                capabilities.Add(new XElement(Tt + "Device",
                    new XElement(Tt + "XAddr", DeviceServiceUri),
                    new XElement(Tt + "Network",
                        new XElement(Tt + "IPFilter", "false"),
                        new XElement(Tt + "ZeroConfiguration", "false"),
                        new XElement(Tt + "IPVersion6", "false"),
                        new XElement(Tt + "DynDNS", "false")),
                    new XElement(Tt + "System",
                        new XElement(Tt + "DiscoveryResolve", "false"),
                        new XElement(Tt + "DiscoveryBye", "false"),
                        new XElement(Tt + "RemoteDiscovery", "false"),
                        new XElement(Tt + "SystemBackup", "false"),
                        new XElement(Tt + "SystemLogging", "false"),
                        new XElement(Tt + "FirmwareUpgrade", "false"),
                        new XElement(Tt + "SupportedVersions", new XElement(Tt + "Major", "2"), new XElement(Tt + "Minor", "0"))),
                    new XElement(Tt + "Security",
                        new XElement(Tt + "TLS1.1", "false"),
                        new XElement(Tt + "TLS1.2", "false"),
                        new XElement(Tt + "OnboardKeyGeneration", "false"),
                        new XElement(Tt + "AccessPolicyConfig", "false"),
                        new XElement(Tt + "X.509Token", "false"),
                        new XElement(Tt + "SAMLToken", "false"),
                        new XElement(Tt + "KerberosToken", "false"),
                        new XElement(Tt + "RELToken", "false"))));
            }
            if (Wanted("Imaging"))
            {
                capabilities.Add(new XElement(Tt + "Imaging", new XElement(Tt + "XAddr", BaseUri + "onvif/imaging_service")));
            }
            if (Wanted("Media"))
            {
                capabilities.Add(new XElement(Tt + "Media",
                    new XElement(Tt + "XAddr", BaseUri + "onvif/media_service"),
                    new XElement(Tt + "StreamingCapabilities",
                        new XElement(Tt + "RTPMulticast", "false"),
                        new XElement(Tt + "RTP_TCP", "true"),
                        new XElement(Tt + "RTP_RTSP_TCP", "true"))));
            }
            if (Wanted("PTZ"))
            {
                capabilities.Add(new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", BaseUri + "onvif/ptz_service")));
            }
            if (!capabilities.HasElements)
            {
                throw new DeviceFault("NoSuchService", "The requested category is not served.");
            }
            return new XElement(Tds + "GetCapabilitiesResponse", capabilities);
        }
    }
}
