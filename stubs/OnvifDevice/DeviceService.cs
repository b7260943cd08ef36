// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The device management service: identity, clock, network settings, discovery and scopes,
    /// users and access, certificates and 802.1X, system actions (reboot, factory default,
    /// backup, firmware), storage, location, capabilities and the service list.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        private static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";
        private static readonly XNamespace Xmime = "http://www.w3.org/2005/05/xmlmime";

        private readonly List<DeviceUser> users = new List<DeviceUser>();

        // The scopes the device fixes; the configurable ones are the setting Scopes.
        private static readonly string[] FixedScopes = { "onvif://www.onvif.org/type/video_encoder", "onvif://www.onvif.org/hardware/StandIn" };

        // What the device's capabilities list: its auxiliary commands (the PTZ node's too) and password hashing algorithms.
        private static readonly string[] AuxiliaryCommands = { "tt:Wiper|On", "tt:Wiper|Off", "tt:IRLamp|On", "tt:IRLamp|Off" };
        private const string HashingAlgorithms = "MD5 SHA-256";

        // The fields of GetCapabilities that the services' own capabilities don't give.
        private static readonly Dictionary<string, string> CapabilityFields = new Dictionary<string, string>
        {
            ["ReceiverSource"] = "false", ["MediaProfileSource"] = "true", ["MaxStringLength"] = "64", ["MaximumRTSPURILength"] = "256",
        };

        // The settings that a soft factory default keeps.
        private static readonly string[] NetworkSettings =
        {
            "Hostname", "DNS", "NTP", "DynamicDNS", "NetworkInterfaces", "NetworkProtocols", "NetworkDefaultGateway",
            "ZeroConfiguration", "IPAddressFilter", "Dot1XConfigurations",
        };

        // A backup file's data: the settings element, inline as the href of its xop:Include.
        private const string BackupPrefix = "data:application/xml;base64,";

        // The serial number; app management gives it as the device id that licences are bound to.
        private const string SerialNumber = "SI-0001";

        // Every setting of the device service (see DefaultSettings); a backup holds this element.
        private XElement settings = DefaultSettings();

        private string firmwareVersion = "1.0";

        // The system and access logs: (log type, entry).
        private readonly List<(string Type, string Entry)> systemLog = new List<(string, string)>();

        // The device's own certificates (kept in the keystore) with their status, and its CA certificates.
        private readonly Dictionary<string, bool> deviceCertificates = new Dictionary<string, bool>();
        private readonly List<string> caCertificates = new List<string>();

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

        /// <summary>
        /// The factory settings, one element per setting holding what its Get answers with (schema
        /// elements as the client sent them); list settings hold one element per entry.
        /// ClockOffset is the manual clock's seconds ahead of the machine's.
        /// </summary>
        private static XElement DefaultSettings() => XElement.Parse(@"
<Settings xmlns:tt='http://www.onvif.org/ver10/schema' xmlns:tds='http://www.onvif.org/ver10/device/wsdl'>
  <Hostname><tt:FromDHCP>false</tt:FromDHCP><tt:Name>standin-device</tt:Name></Hostname>
  <DNS><tt:FromDHCP>false</tt:FromDHCP></DNS>
  <NTP><tt:FromDHCP>false</tt:FromDHCP></NTP>
  <DynamicDNS><tt:Type>NoUpdate</tt:Type></DynamicDNS>
  <NetworkInterfaces>
    <tds:NetworkInterfaces token='eth0'>
      <tt:Enabled>true</tt:Enabled>
      <tt:Info><tt:Name>eth0</tt:Name><tt:HwAddress>02:00:00:00:00:01</tt:HwAddress><tt:MTU>1500</tt:MTU></tt:Info>
      <tt:Link>
        <tt:AdminSettings><tt:AutoNegotiation>true</tt:AutoNegotiation><tt:Speed>1000</tt:Speed><tt:Duplex>Full</tt:Duplex></tt:AdminSettings>
        <tt:OperSettings><tt:AutoNegotiation>true</tt:AutoNegotiation><tt:Speed>1000</tt:Speed><tt:Duplex>Full</tt:Duplex></tt:OperSettings>
        <tt:InterfaceType>6</tt:InterfaceType>
      </tt:Link>
      <tt:IPv4><tt:Enabled>true</tt:Enabled><tt:Config><tt:Manual><tt:Address>127.0.0.1</tt:Address><tt:PrefixLength>8</tt:PrefixLength></tt:Manual><tt:DHCP>false</tt:DHCP></tt:Config></tt:IPv4>
    </tds:NetworkInterfaces>
    <tds:NetworkInterfaces token='wlan0'>
      <tt:Enabled>true</tt:Enabled>
      <tt:Info><tt:Name>wlan0</tt:Name><tt:HwAddress>02:00:00:00:00:02</tt:HwAddress><tt:MTU>1500</tt:MTU></tt:Info>
      <tt:Link>
        <tt:AdminSettings><tt:AutoNegotiation>true</tt:AutoNegotiation><tt:Speed>54</tt:Speed><tt:Duplex>Half</tt:Duplex></tt:AdminSettings>
        <tt:OperSettings><tt:AutoNegotiation>true</tt:AutoNegotiation><tt:Speed>54</tt:Speed><tt:Duplex>Half</tt:Duplex></tt:OperSettings>
        <tt:InterfaceType>71</tt:InterfaceType>
      </tt:Link>
      <tt:IPv4><tt:Enabled>true</tt:Enabled><tt:Config><tt:DHCP>true</tt:DHCP></tt:Config></tt:IPv4>
      <tt:Extension>
        <tt:InterfaceType>71</tt:InterfaceType>
        <tt:Dot11>
          <tt:SSID>5374616E64496E</tt:SSID><tt:Mode>Infrastructure</tt:Mode><tt:Alias>standin</tt:Alias><tt:Priority>1</tt:Priority>
          <tt:Security><tt:Mode>PSK</tt:Mode><tt:Algorithm>CCMP</tt:Algorithm></tt:Security>
        </tt:Dot11>
      </tt:Extension>
    </tds:NetworkInterfaces>
  </NetworkInterfaces>
  <NetworkProtocols>
    <tds:NetworkProtocols><tt:Name>HTTP</tt:Name><tt:Enabled>true</tt:Enabled><tt:Port>80</tt:Port></tds:NetworkProtocols>
    <tds:NetworkProtocols><tt:Name>HTTPS</tt:Name><tt:Enabled>false</tt:Enabled><tt:Port>443</tt:Port></tds:NetworkProtocols>
    <tds:NetworkProtocols><tt:Name>RTSP</tt:Name><tt:Enabled>true</tt:Enabled><tt:Port>554</tt:Port></tds:NetworkProtocols>
  </NetworkProtocols>
  <NetworkDefaultGateway><tt:IPv4Address>127.0.0.1</tt:IPv4Address></NetworkDefaultGateway>
  <ZeroConfiguration><tt:InterfaceToken>eth0</tt:InterfaceToken><tt:Enabled>false</tt:Enabled></ZeroConfiguration>
  <IPAddressFilter><tt:Type>Deny</tt:Type></IPAddressFilter>
  <Dot1XConfigurations/>
  <Scopes><Scope>onvif://www.onvif.org/name/StandIn</Scope></Scopes>
  <DiscoveryMode><tds:DiscoveryMode>Discoverable</tds:DiscoveryMode></DiscoveryMode>
  <RemoteDiscoveryMode><tds:RemoteDiscoveryMode>NonDiscoverable</tds:RemoteDiscoveryMode></RemoteDiscoveryMode>
  <DPAddresses/>
  <SystemDateAndTime><tt:DateTimeType>Manual</tt:DateTimeType><tt:DaylightSavings>false</tt:DaylightSavings><tt:TimeZone><tt:TZ>UTC0</tt:TZ></tt:TimeZone></SystemDateAndTime>
  <ClockOffset>0</ClockOffset>
  <HashingAlgorithm>MD5</HashingAlgorithm>
  <UserRoles/>
  <RemoteUser/>
  <AccessPolicy><tds:PolicyFile><tt:Data></tt:Data></tds:PolicyFile></AccessPolicy>
  <PasswordComplexityConfiguration>
    <tds:MinLen>4</tds:MinLen><tds:Uppercase>0</tds:Uppercase><tds:Number>0</tds:Number><tds:SpecialChars>0</tds:SpecialChars>
    <tds:BlockUsernameOccurrence>false</tds:BlockUsernameOccurrence><tds:PolicyConfigurationLocked>false</tds:PolicyConfigurationLocked>
  </PasswordComplexityConfiguration>
  <PasswordHistoryConfiguration><tds:Enabled>false</tds:Enabled><tds:Length>0</tds:Length></PasswordHistoryConfiguration>
  <AuthFailureWarningConfiguration><tds:Enabled>false</tds:Enabled><tds:MonitorPeriod>60</tds:MonitorPeriod><tds:MaxAuthFailures>5</tds:MaxAuthFailures></AuthFailureWarningConfiguration>
  <ClientCertificateMode><tds:Enabled>false</tds:Enabled></ClientCertificateMode>
  <StorageConfigurations/>
  <GeoLocation/>
</Settings>");

        private XElement Setting(string name) => settings.Element(name);

        private void AddDeviceService()
        {
            // SystemReboot and UpgradeSystemFirmware below only add a log entry and return its
            // message. They never restart anything, and UpgradeSystemFirmware ignores the firmware
            // it is sent and leaves firmwareVersion as it was. A real device reboots on the first
            // and installs the image on the second.
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetDeviceInformation"] = _ => new XElement(Tds + "GetDeviceInformationResponse",
                    new XElement(Tds + "Manufacturer", "StandIn"),
                    new XElement(Tds + "Model", "OnvifDevice"),
                    new XElement(Tds + "FirmwareVersion", firmwareVersion),
                    new XElement(Tds + "SerialNumber", SerialNumber),
                    new XElement(Tds + "HardwareId", "stand-in")),
                ["GetSystemDateAndTime"] = _ => GetSystemDateAndTime(),
                ["GetHostname"] = _ => new XElement(Tds + "GetHostnameResponse", new XElement(Tds + "HostnameInformation", Setting("Hostname").Elements())),
                ["SetHostname"] = SetHostname,
                ["GetScopes"] = _ => new XElement(Tds + "GetScopesResponse",
                    FixedScopes.Select(s => ("Fixed", s)).Concat(Setting("Scopes").Elements().Select(e => ("Configurable", e.Value))).Select(s =>
                        new XElement(Tds + "Scopes",
                            new XElement(Tt + "ScopeDef", s.Item1),
                            new XElement(Tt + "ScopeItem", s.Item2)))),
                ["AddScopes"] = request =>
                {
                    Setting("Scopes").Add(request.Elements(Tds + "ScopeItem").Select(e => new XElement("Scope", e.Value)));
                    return new XElement(Tds + "AddScopesResponse");
                },
                ["GetUsers"] = _ => new XElement(Tds + "GetUsersResponse",
                    users.Select(u => new XElement(Tds + "User",
                        new XElement(Tt + "Username", u.Name),
                        new XElement(Tt + "UserLevel", u.Level)))),
                ["CreateUsers"] = CreateUsers,
                ["DeleteUsers"] = DeleteUsers,
                ["GetNetworkInterfaces"] = _ => new XElement(Tds + "GetNetworkInterfacesResponse", Setting("NetworkInterfaces").Elements()),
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
                ["GetServices"] = request => new XElement(Tds + "GetServicesResponse",
                    services.Where(s => s.Value.Ns != XNamespace.None).Select(s => new XElement(Tds + "Service",
                        new XElement(Tds + "Namespace", s.Value.Ns.NamespaceName),
                        new XElement(Tds + "XAddr", BaseUri.TrimEnd('/') + s.Key),
                        (bool)request.Element(Tds + "IncludeCapability") ? new XElement(Tds + "Capabilities", GivenCapabilities(s.Value.Operations)) : null,
                        new XElement(Tds + "Version",
                            new XElement(Tt + "Major", "2"),
                            new XElement(Tt + "Minor", "0"))))),

                // Network settings.
                ["SetHostnameFromDHCP"] = request =>
                {
                    // Only the FromDHCP flag is stored, and the name in Hostname stays as it was.
                    // A device whose hostname comes from DHCP takes the name that DHCP gives it,
                    // and RebootNeeded is always false here.
                    Setting("Hostname").SetElementValue(Tt + "FromDHCP", (string)request.Element(Tds + "FromDHCP"));
                    return new XElement(Tds + "SetHostnameFromDHCPResponse", new XElement(Tds + "RebootNeeded", false));
                },
                ["SetNetworkInterfaces"] = SetNetworkInterfaces,
                ["GetNetworkProtocols"] = _ => new XElement(Tds + "GetNetworkProtocolsResponse", Setting("NetworkProtocols").Elements()),
                ["SetNetworkProtocols"] = request =>
                {
                    foreach (XElement protocol in request.Elements(Tds + "NetworkProtocols"))
                    {
                        Put("NetworkProtocols", protocol, e => (string)e.Element(Tt + "Name"));
                    }
                    return new XElement(Tds + "SetNetworkProtocolsResponse");
                },
                ["AddIPAddressFilter"] = request =>
                {
                    Setting("IPAddressFilter").Add(request.Element(Tds + "IPAddressFilter")?.Elements().Where(e => e.Name.LocalName.StartsWith("IPv")));
                    return new XElement(Tds + "AddIPAddressFilterResponse");
                },
                ["RemoveIPAddressFilter"] = request =>
                {
                    // An address prefix by its address and its length, each.
                    static (string, string) Prefix(XElement e) => ((string)e.Element(Tt + "Address"), (string)e.Element(Tt + "PrefixLength"));
                    var removed = request.Element(Tds + "IPAddressFilter")?.Elements().Select(Prefix).ToList() ?? new List<(string, string)>();
                    Setting("IPAddressFilter").Elements().Where(e => e.Name.LocalName.StartsWith("IPv") && removed.Contains(Prefix(e))).Remove();
                    return new XElement(Tds + "RemoveIPAddressFilterResponse");
                },
                ["GetDot11Capabilities"] = _ => new XElement(Tds + "GetDot11CapabilitiesResponse", new XElement(Tds + "Capabilities",
                    new XElement(Tt + "TKIP", false),
                    new XElement(Tt + "ScanAvailableNetworks", true),
                    new XElement(Tt + "MultipleConfiguration", false),
                    new XElement(Tt + "AdHocStationMode", false),
                    new XElement(Tt + "WEP", false))),
                ["GetDot11Status"] = request =>
                {
                    // The BSSID, the ciphers and the signal strength are fixed values.
                    // ScanAvailableDot11Networks likewise answers with the configured SSID plus
                    // one fixed neighbour. A real 802.11 interface reports the association and the
                    // networks it actually sees.
                    XElement dot11 = Dot11Configuration(request);
                    return new XElement(Tds + "GetDot11StatusResponse", new XElement(Tds + "Status",
                        dot11.Element(Tt + "SSID"),
                        new XElement(Tt + "BSSID", "02:00:00:00:01:01"),
                        new XElement(Tt + "PairCipher", "CCMP"),
                        new XElement(Tt + "GroupCipher", "CCMP"),
                        new XElement(Tt + "SignalStrength", "Good"),
                        new XElement(Tt + "ActiveConfigAlias", (string)dot11.Element(Tt + "Alias"))));
                },
                ["ScanAvailableDot11Networks"] = request => new XElement(Tds + "ScanAvailableDot11NetworksResponse",
                    new[] { (string)Dot11Configuration(request).Element(Tt + "SSID"), "4E65696768626F7572" }.Select((ssid, i) => new XElement(Tds + "Networks",
                        new XElement(Tt + "SSID", ssid),
                        new XElement(Tt + "BSSID", "02:00:00:00:01:0" + (i + 1)),
                        new XElement(Tt + "AuthAndMangementSuite", "PSK"),
                        new XElement(Tt + "PairCipher", "CCMP"),
                        new XElement(Tt + "GroupCipher", "CCMP"),
                        new XElement(Tt + "SignalStrength", i == 0 ? "Good" : "Bad")))),

                // Date, time and system.
                ["SetSystemDateAndTime"] = SetSystemDateAndTime,
                ["SystemReboot"] = _ => new XElement(Tds + "SystemRebootResponse", new XElement(Tds + "Message", Log("System", "Rebooting in 30 seconds."))),
                ["SetSystemFactoryDefault"] = request =>
                {
                    string kind = (string)request.Element(Tds + "FactoryDefault");
                    XElement defaults = DefaultSettings();
                    foreach (string name in kind == "Soft" ? NetworkSettings : new string[0])
                    {
                        defaults.Element(name).ReplaceWith(Setting(name));
                    }
                    settings = defaults;
                    Log("System", kind + " factory default.");
                    return new XElement(Tds + "SetSystemFactoryDefaultResponse");
                },
                ["GetSystemBackup"] = _ => new XElement(Tds + "GetSystemBackupResponse", new XElement(Tds + "BackupFiles",
                    new XElement(Tt + "Name", "settings.xml"),
                    new XElement(Tt + "Data", new XAttribute(Xmime + "contentType", "application/xml"),
                        new XElement(Xop + "Include", new XAttribute("href",
                            BackupPrefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(settings.ToString(SaveOptions.DisableFormatting)))))))),
                ["RestoreSystem"] = RestoreSystem,
                ["StartSystemRestore"] = _ => new XElement(Tds + "StartSystemRestoreResponse",
                    new XElement(Tds + "UploadUri", BaseUri + "onvif/system_restore"),
                    new XElement(Tds + "ExpectedDownTime", "PT30S")),
                ["GetSystemLog"] = request =>
                {
                    string type = (string)request.Element(Tds + "LogType");
                    return new XElement(Tds + "GetSystemLogResponse", new XElement(Tds + "SystemLog",
                        new XElement(Tt + "String", string.Join("\n", systemLog.Where(l => l.Type == type).Select(l => l.Entry)))));
                },
                ["GetSystemSupportInformation"] = _ => new XElement(Tds + "GetSystemSupportInformationResponse", new XElement(Tds + "SupportInformation",
                    new XElement(Tt + "String", "StandIn OnvifDevice, firmware " + firmwareVersion + ", serial number " + SerialNumber
                        + ", hostname " + (string)Setting("Hostname").Element(Tt + "Name") + "."))),
                ["GetSystemUris"] = _ => new XElement(Tds + "GetSystemUrisResponse",
                    new XElement(Tds + "SystemLogUris", new[] { "System", "Access" }.Select(type => new XElement(Tt + "SystemLog",
                        new XElement(Tt + "Type", type),
                        new XElement(Tt + "Uri", BaseUri + "onvif/system_log/" + type)))),
                    new XElement(Tds + "SupportInfoUri", BaseUri + "onvif/support_info"),
                    new XElement(Tds + "SystemBackupUri", BaseUri + "onvif/system_backup")),
                ["UpgradeSystemFirmware"] = _ => new XElement(Tds + "UpgradeSystemFirmwareResponse",
                    new XElement(Tds + "Message", Log("System", "Firmware upgraded; rebooting in 30 seconds."))),
                ["StartFirmwareUpgrade"] = _ => new XElement(Tds + "StartFirmwareUpgradeResponse",
                    new XElement(Tds + "UploadUri", BaseUri + "onvif/firmware"),
                    new XElement(Tds + "UploadDelay", "PT5S"),
                    new XElement(Tds + "ExpectedDownTime", "PT30S")),
                ["UpgradeFirmware"] = request =>
                {
                    firmwareVersion = (string)request.Element(Tds + "Version") ?? firmwareVersion;
                    Log("System", "Firmware " + firmwareVersion + " installed; rebooting.");
                    return new XElement(Tds + "UpgradeFirmwareResponse", new XElement(Tds + "ExpectedDownTime", "PT30S"));
                },
                ["GetEndpointReference"] = _ => new XElement(Tds + "GetEndpointReferenceResponse",
                    new XElement(Tds + "GUID", "urn:uuid:5f0e0a6e-1c2d-4e3f-8a9b-000000000001")),
                ["GetWsdlUrl"] = _ => new XElement(Tds + "GetWsdlUrlResponse", new XElement(Tds + "WsdlUrl", "https://www.onvif.org/ver10/device/wsdl/devicemgmt.wsdl")),
                ["GetServiceCapabilities"] = _ => new XElement(Tds + "GetServiceCapabilitiesResponse", DeviceServiceCapabilities()),
                ["SetHashingAlgorithm"] = request =>
                {
                    string[] algorithms = ((string)request.Element(Tds + "Algorithm") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (algorithms.Length == 0 || algorithms.Except(HashingAlgorithms.Split(' ')).Any())
                    {
                        throw new DeviceFault("InvalidArgVal", "The device hashes passwords with " + HashingAlgorithms + " only.", "UnsupportedAlgorithm");
                    }
                    Setting("HashingAlgorithm").Value = string.Join(" ", algorithms);
                    return new XElement(Tds + "SetHashingAlgorithmResponse");
                },

                // Discovery and scopes.
                ["SetScopes"] = request =>
                {
                    var items = request.Elements(Tds + "Scopes").Select(e => e.Value).ToList();
                    if (items.Any(FixedScopes.Contains))
                    {
                        throw new DeviceFault("OperationProhibited", "A fixed scope cannot be overwritten.", "ScopeOverwrite");
                    }
                    Setting("Scopes").ReplaceNodes(items.Select(item => new XElement("Scope", item)));
                    return new XElement(Tds + "SetScopesResponse");
                },
                ["RemoveScopes"] = RemoveScopes,

                // Users and access.
                ["SetUser"] = SetUser,
                ["GetUserRoles"] = request =>
                {
                    string name = (string)request.Element(Tds + "UserRole");
                    return new XElement(Tds + "GetUserRolesResponse",
                        name == null ? Setting("UserRoles").Elements() : new[] { Entry("UserRoles", name, "UserRoleNotFound", RoleName) });
                },
                ["SetUserRole"] = request =>
                {
                    Put("UserRoles", request.Element(Tds + "UserRole"), RoleName);
                    return new XElement(Tds + "SetUserRoleResponse");
                },
                ["DeleteUserRole"] = request =>
                {
                    Entry("UserRoles", (string)request.Element(Tds + "UserRole"), "UserRoleNotFound", RoleName).Remove();
                    return new XElement(Tds + "DeleteUserRoleResponse");
                },
                ["GetPasswordComplexityOptions"] = _ => new XElement(Tds + "GetPasswordComplexityOptionsResponse",
                    IntRange(Tds + "MinLenRange", 1, 64),
                    IntRange(Tds + "UppercaseRange", 0, 8),
                    IntRange(Tds + "NumberRange", 0, 8),
                    IntRange(Tds + "SpecialCharsRange", 0, 8),
                    new XElement(Tds + "BlockUsernameOccurrenceSupported", true),
                    new XElement(Tds + "PolicyConfigurationLockSupported", true)),
                ["GetAuthFailureWarningOptions"] = _ => new XElement(Tds + "GetAuthFailureWarningOptionsResponse",
                    IntRange(Tds + "MonitorPeriodRange", 1, 3600),
                    IntRange(Tds + "AuthFailureRange", 1, 100)),

                // Certificates and 802.1X.
                ["CreateCertificate"] = CreateCertificate,
                ["GetCertificates"] = _ => new XElement(Tds + "GetCertificatesResponse",
                    deviceCertificates.Keys.Where(certificates.ContainsKey).Select(id => DeviceCertificateXml(Tds + "NvtCertificate", id))),
                ["GetCertificatesStatus"] = _ => new XElement(Tds + "GetCertificatesStatusResponse",
                    deviceCertificates.Select(c => new XElement(Tds + "CertificateStatus",
                        new XElement(Tt + "CertificateID", c.Key),
                        new XElement(Tt + "Status", c.Value)))),
                ["SetCertificatesStatus"] = request =>
                {
                    foreach (XElement status in request.Elements(Tds + "CertificateStatus"))
                    {
                        deviceCertificates[Known(deviceCertificates, (string)status.Element(Tt + "CertificateID"), "CertificateID")] = (bool)status.Element(Tt + "Status");
                    }
                    return new XElement(Tds + "SetCertificatesStatusResponse");
                },
                ["DeleteCertificates"] = request =>
                {
                    var ids = request.Elements(Tds + "CertificateID").Select(id => Known(deviceCertificates, id.Value, "CertificateID")).ToList();
                    foreach (string id in ids)
                    {
                        deviceCertificates.Remove(id);
                        certificates.Remove(id);
                    }
                    return new XElement(Tds + "DeleteCertificatesResponse");
                },
                ["GetPkcs10Request"] = request =>
                {
                    StoredCertificate certificate = certificates[Known(certificates, (string)request.Element(Tds + "CertificateID"), "CertificateID")];
                    using X509Certificate2 loaded = X509CertificateLoader.LoadCertificate(certificate.Der);
                    byte[] pkcs10 = SigningRequest(SigningRequestFor((string)request.Element(Tds + "Subject") ?? loaded.Subject), keys[certificate.KeyId]).CreateSigningRequest();
                    return new XElement(Tds + "GetPkcs10RequestResponse", new XElement(Tds + "Pkcs10Request", new XElement(Tt + "Data", Convert.ToBase64String(pkcs10))));
                },
                ["LoadCertificates"] = request =>
                {
                    foreach (XElement certificate in request.Elements(Tds + "NVTCertificate"))
                    {
                        deviceCertificates[LoadCertificate(certificate, true)] = false;
                    }
                    return new XElement(Tds + "LoadCertificatesResponse");
                },
                ["LoadCertificateWithPrivateKey"] = LoadCertificateWithPrivateKey,
                ["GetCertificateInformation"] = request => new XElement(Tds + "GetCertificateInformationResponse",
                    CertificateInformation(Known(certificates, (string)request.Element(Tds + "CertificateID"), "CertificateID"))),
                ["GetCACertificates"] = _ => new XElement(Tds + "GetCACertificatesResponse",
                    caCertificates.Where(certificates.ContainsKey).Select(id => DeviceCertificateXml(Tds + "CACertificate", id))),
                ["LoadCACertificates"] = request =>
                {
                    caCertificates.AddRange(request.Elements(Tds + "CACertificate").Select(certificate => LoadCertificate(certificate, false)).ToList());
                    return new XElement(Tds + "LoadCACertificatesResponse");
                },
                ["CreateDot1XConfiguration"] = request =>
                {
                    Put("Dot1XConfigurations", request.Element(Tds + "Dot1XConfiguration"), Dot1XToken);
                    return new XElement(Tds + "CreateDot1XConfigurationResponse");
                },
                ["SetDot1XConfiguration"] = request =>
                {
                    XElement configuration = request.Element(Tds + "Dot1XConfiguration");
                    Entry("Dot1XConfigurations", Dot1XToken(configuration), "InvalidDot1X", Dot1XToken).ReplaceWith(configuration);
                    return new XElement(Tds + "SetDot1XConfigurationResponse");
                },
                ["GetDot1XConfiguration"] = request => new XElement(Tds + "GetDot1XConfigurationResponse",
                    Entry("Dot1XConfigurations", (string)request.Element(Tds + "Dot1XConfigurationToken"), "InvalidDot1X", Dot1XToken)),
                ["GetDot1XConfigurations"] = _ => new XElement(Tds + "GetDot1XConfigurationsResponse", Setting("Dot1XConfigurations").Elements()),
                ["DeleteDot1XConfiguration"] = request =>
                {
                    request.Elements(Tds + "Dot1XConfigurationToken").Select(token => Entry("Dot1XConfigurations", token.Value, "InvalidDot1X", Dot1XToken)).ToList().Remove();
                    return new XElement(Tds + "DeleteDot1XConfigurationResponse");
                },

                // Storage, location and auxiliary commands.
                ["CreateStorageConfiguration"] = request =>
                {
                    string token = Enumerable.Range(1, int.MaxValue).Select(n => "Storage_" + n).First(t => Setting("StorageConfigurations").Elements().All(e => StorageToken(e) != t));
                    XElement data = request.Element(Tds + "StorageConfiguration");
                    Setting("StorageConfigurations").Add(new XElement(Tds + "StorageConfiguration", new XAttribute("token", token), new XElement(Tds + "Data", data?.Attributes(), data?.Nodes())));
                    return new XElement(Tds + "CreateStorageConfigurationResponse", new XElement(Tds + "Token", token));
                },
                ["GetStorageConfiguration"] = request => new XElement(Tds + "GetStorageConfigurationResponse",
                    Entry("StorageConfigurations", (string)request.Element(Tds + "Token"), "NoConfig", StorageToken)),
                ["GetStorageConfigurations"] = _ => new XElement(Tds + "GetStorageConfigurationsResponse",
                    Setting("StorageConfigurations").Elements().Select(e => new XElement(Tds + "StorageConfigurations", e.Attributes(), e.Nodes()))),
                ["SetStorageConfiguration"] = request =>
                {
                    XElement configuration = request.Element(Tds + "StorageConfiguration");
                    Entry("StorageConfigurations", StorageToken(configuration), "NoConfig", StorageToken).ReplaceWith(configuration);
                    return new XElement(Tds + "SetStorageConfigurationResponse");
                },
                ["DeleteStorageConfiguration"] = request =>
                {
                    Entry("StorageConfigurations", (string)request.Element(Tds + "Token"), "NoConfig", StorageToken).Remove();
                    return new XElement(Tds + "DeleteStorageConfigurationResponse");
                },
                ["GetGeoLocation"] = _ => new XElement(Tds + "GetGeoLocationResponse", Setting("GeoLocation").Elements()),
                ["SetGeoLocation"] = request =>
                {
                    foreach (XElement location in request.Elements(Tds + "Location"))
                    {
                        Put("GeoLocation", location, LocationKey);
                    }
                    return new XElement(Tds + "SetGeoLocationResponse");
                },
                ["DeleteGeoLocation"] = request =>
                {
                    request.Elements(Tds + "Location").Select(location => Entry("GeoLocation", LocationKey(location), "NotFound", LocationKey)).ToList().Remove();
                    return new XElement(Tds + "DeleteGeoLocationResponse");
                },
                ["SendAuxiliaryCommand"] = request =>
                {
                    string command = (string)request.Element(Tds + "AuxiliaryCommand");
                    if (!AuxiliaryCommands.Contains(command))
                    {
                        throw new DeviceFault("InvalidArgVal", "The device has no auxiliary command " + command + ".", "AuxiliaryDataNotSupported");
                    }
                    // The command is only checked against AuxiliaryCommands and echoed back. No
                    // wiper or lamp is switched, where a real device carries the command out.
                    return new XElement(Tds + "SendAuxiliaryCommandResponse", new XElement(Tds + "AuxiliaryCommandResponse", command));
                },
            };
            AddSetting(operations, "DNS", InSchema, Tds + "DNSInformation");
            AddSetting(operations, "NTP", InSchema, Tds + "NTPInformation");
            AddSetting(operations, "DynamicDNS", InSchema, Tds + "DynamicDNSInformation");
            AddSetting(operations, "NetworkDefaultGateway", InSchema, Tds + "NetworkGateway");
            AddSetting(operations, "ZeroConfiguration", request =>
            {
                NetworkInterface((string)request.Element(Tds + "InterfaceToken"));
                return InSchema(request);
            }, Tds + "ZeroConfiguration");
            AddSetting(operations, "IPAddressFilter", request => request.Element(Tds + "IPAddressFilter")?.Elements(), Tds + "IPAddressFilter");
            AddSetting(operations, "DiscoveryMode");
            AddSetting(operations, "RemoteDiscoveryMode");
            AddSetting(operations, "DPAddresses");
            AddSetting(operations, "RemoteUser");
            AddSetting(operations, "AccessPolicy");
            AddSetting(operations, "PasswordComplexityConfiguration");
            AddSetting(operations, "PasswordHistoryConfiguration");
            AddSetting(operations, "AuthFailureWarningConfiguration");
            AddSetting(operations, "ClientCertificateMode");
            AddService("device_service", Tds, operations);
        }

        private XElement GetSystemDateAndTime()
        {
            DateTime utc = DeviceTime();
            return new XElement(Tds + "GetSystemDateAndTimeResponse",
                new XElement(Tds + "SystemDateAndTime",
                    Setting("SystemDateAndTime").Elements(),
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
            Setting("Hostname").ReplaceNodes(new XElement(Tt + "FromDHCP", false), new XElement(Tt + "Name", name));
            return new XElement(Tds + "SetHostnameResponse");
        }

        private XElement CreateUsers(XElement request)
        {
            var created = request.Elements(Tds + "User").Select(u => new DeviceUser(
                u.Element(Tt + "Username")?.Value, u.Element(Tt + "Password")?.Value ?? "", u.Element(Tt + "UserLevel")?.Value)).ToList();
            // PasswordComplexityConfiguration and PasswordHistoryConfiguration are stored but not
            // checked here or in SetUser. A device that has such a policy rejects a password that
            // breaks it.
            if (created.Any(u => string.IsNullOrEmpty(u.Name) || users.Any(e => e.Name == u.Name)))
            {
                throw new DeviceFault("UsernameClash", "Username already exists or is empty.");
            }
            users.AddRange(created);
            created.ForEach(u => Log("Access", "User " + u.Name + " created."));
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
            names.ForEach(n => Log("Access", "User " + n + " deleted."));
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
            // Only the logical state is recorded. Nothing returns a Monostable relay to its idle
            // state after its DelayTime, as a real relay output does, so the state stays as set
            // until the next SetRelayOutputState.
            relay.LogicalState = state;
            RelayStateSet?.Invoke(token, state);
        }

        private XElement GetCapabilities(XElement request)
        {
            var categories = request.Elements(Tds + "Category").Select(e => e.Value).ToList();
            bool Wanted(string category) => categories.Count == 0 || categories.Contains("All") || categories.Contains(category);
            var capabilities = new XElement(Tds + "Capabilities");
            if (Wanted("Analytics"))
            {
                capabilities.Add(ServiceCapabilities(Tt + "Analytics", "analytics_service", "RuleSupport", "AnalyticsModuleSupport"));
            }
            if (Wanted("Device"))
            {
                capabilities.Add(new XElement(Tt + "Device",
                    new XElement(Tt + "XAddr", DeviceServiceUri),
                    new XElement(Tt + "Network",
                        new XElement(Tt + "IPFilter", "true"),
                        new XElement(Tt + "ZeroConfiguration", "true"),
                        new XElement(Tt + "IPVersion6", "false"),
                        new XElement(Tt + "DynDNS", "true")),
                    new XElement(Tt + "System",
                        new XElement(Tt + "DiscoveryResolve", "false"),
                        new XElement(Tt + "DiscoveryBye", "false"),
                        new XElement(Tt + "RemoteDiscovery", "true"),
                        new XElement(Tt + "SystemBackup", "true"),
                        new XElement(Tt + "SystemLogging", "true"),
                        new XElement(Tt + "FirmwareUpgrade", "true"),
                        new XElement(Tt + "SupportedVersions", new XElement(Tt + "Major", "2"), new XElement(Tt + "Minor", "0"))),
                    new XElement(Tt + "Security",
                        new XElement(Tt + "TLS1.1", "false"),
                        new XElement(Tt + "TLS1.2", "false"),
                        new XElement(Tt + "OnboardKeyGeneration", "true"),
                        new XElement(Tt + "AccessPolicyConfig", "true"),
                        new XElement(Tt + "X.509Token", "false"),
                        new XElement(Tt + "SAMLToken", "false"),
                        new XElement(Tt + "KerberosToken", "false"),
                        new XElement(Tt + "RELToken", "false"))));
            }
            if (Wanted("Events"))
            {
                capabilities.Add(ServiceCapabilities(Tt + "Events", "event_service",
                    "WSSubscriptionPolicySupport", "WSPullPointSupport", "WSPausableSubscriptionManagerInterfaceSupport"));
            }
            if (Wanted("Imaging"))
            {
                capabilities.Add(ServiceCapabilities(Tt + "Imaging", "imaging_service"));
            }
            if (Wanted("Media"))
            {
                capabilities.Add(new XElement(Tt + "Media",
                    new XElement(Tt + "XAddr", BaseUri + "onvif/media_service"),
                    new XElement(Tt + "StreamingCapabilities",
                        new XElement(Tt + "RTPMulticast", "true"),
                        new XElement(Tt + "RTP_TCP", "true"),
                        new XElement(Tt + "RTP_RTSP_TCP", "true"))));
            }
            if (Wanted("PTZ"))
            {
                capabilities.Add(ServiceCapabilities(Tt + "PTZ", "ptz_service"));
            }
            if (Wanted("All"))
            {
                // The recording jobs record media profiles (GetRecordingOptions' compatible sources), not receivers;
                // the string and RTSP URI lengths are not enforced.
                capabilities.Add(new XElement(Tt + "Extension",
                    ServiceCapabilities(Tt + "DeviceIO", "deviceio_service", "VideoSources", "VideoOutputs", "AudioSources", "AudioOutputs", "RelayOutputs"),
                    ServiceCapabilities(Tt + "Display", "display_service", "FixedLayout"),
                    ServiceCapabilities(Tt + "Recording", "recording_service", "ReceiverSource", "MediaProfileSource", "DynamicRecordings", "DynamicTracks", "MaxStringLength"),
                    ServiceCapabilities(Tt + "Search", "search_service", "MetadataSearch"),
                    ServiceCapabilities(Tt + "Replay", "replay_service"),
                    ServiceCapabilities(Tt + "Receiver", "receiver_service", "RTP_Multicast", "RTP_TCP", "RTP_RTSP_TCP", "SupportedReceivers", "MaximumRTSPURILength")));
            }
            if (!capabilities.HasElements)
            {
                throw new DeviceFault("NoSuchService", "The requested category is not served.");
            }
            return new XElement(Tds + "GetCapabilitiesResponse", capabilities);
        }

        /// <summary>
        /// A service's entry in GetCapabilities: its address and the named fields, each as the
        /// service's GetServiceCapabilities gives it, or as the device gives the rest (CapabilityFields).
        /// </summary>
        private XElement ServiceCapabilities(XName name, string path, params string[] fields)
        {
            XElement given = GivenCapabilities(services["/onvif/" + path].Operations);
            return new XElement(name, new XElement(Tt + "XAddr", BaseUri + "onvif/" + path),
                fields.Select(field => new XElement(Tt + field, (string)given.Attribute(field) ?? CapabilityFields[field])));
        }

        /// <summary>
        /// The Capabilities element that a service's GetServiceCapabilities answers.
        /// </summary>
        private static XElement GivenCapabilities(Dictionary<string, Func<XElement, XElement>> operations) =>
            operations["GetServiceCapabilities"](null).Elements().First();

        /// <summary>
        /// Registers Get{name}, which answers with the setting (within the wrapper, when there is
        /// one), and Set{name}, which replaces the setting with what from takes out of its request
        /// (by default, the request's elements as they came).
        /// </summary>
        private void AddSetting(Dictionary<string, Func<XElement, XElement>> operations, string name, Func<XElement, IEnumerable<XElement>> from = null, XName wrapper = null)
        {
            operations["Get" + name] = _ => new XElement(Tds + ("Get" + name + "Response"),
                wrapper == null ? Setting(name).Elements() : new XElement(wrapper, Setting(name).Elements()));
            operations["Set" + name] = request =>
            {
                Setting(name).ReplaceNodes(from == null ? request.Elements() : from(request));
                return new XElement(Tds + ("Set" + name + "Response"));
            };
        }

        /// <summary>
        /// The request's elements as the schema's elements of the same names, for a setting held
        /// in a tt: type (DNSInformation, NTPInformation, ...).
        /// </summary>
        private static IEnumerable<XElement> InSchema(XElement request) =>
            request.Elements().Select(e => new XElement(Tt + e.Name.LocalName, e.Attributes(), e.Nodes()));

        /// <summary>
        /// The entry of a list setting whose key is the given one; otherwise a ter:InvalidArgVal
        /// fault with the subcode.
        /// </summary>
        private XElement Entry(string setting, string key, string subcode, Func<XElement, string> keyOf) =>
            Setting(setting).Elements().FirstOrDefault(e => key != null && keyOf(e) == key)
                ?? throw new DeviceFault("InvalidArgVal", "No entry of " + setting + " is " + key + ".", subcode);

        /// <summary>
        /// Replaces the entry of a list setting that has the same key, or adds the entry.
        /// </summary>
        private void Put(string setting, XElement entry, Func<XElement, string> keyOf)
        {
            XElement existing = Setting(setting).Elements().FirstOrDefault(e => keyOf(e) == keyOf(entry));
            if (existing == null)
            {
                Setting(setting).Add(entry);
            }
            else
            {
                existing.ReplaceWith(entry);
            }
        }

        private static string RoleName(XElement role) => (string)role?.Element(Tt + "Name");

        private static string Dot1XToken(XElement configuration) => (string)configuration?.Element(Tt + "Dot1XConfigurationToken");

        private static string StorageToken(XElement configuration) => (string)configuration?.Attribute("token");

        private static string LocationKey(XElement location) => (string)location.Attribute("Entity") + "/" + (string)location.Attribute("Token");

        private static XElement IntRange(XName name, int min, int max) => new XElement(name, new XElement(Tt + "Min", min), new XElement(Tt + "Max", max));

        /// <summary>
        /// Adds an entry, stamped with the device's time, to the system or access log, and returns the message.
        /// </summary>
        private string Log(string type, string message)
        {
            systemLog.Add((type, DeviceTime().ToString("s") + "Z" + " " + message));
            return message;
        }

        private DateTime DeviceTime() => DateTime.UtcNow.AddSeconds((double)Setting("ClockOffset"));

        /// <summary>
        /// Stores the type, daylight savings and time zone as sent; a manual time moves the
        /// device's clock to the UTC time given, NTP puts it back on the machine's clock.
        /// </summary>
        private XElement SetSystemDateAndTime(XElement request)
        {
            string type = (string)request.Element(Tds + "DateTimeType");
            double offset = 0;
            if (type == "Manual")
            {
                XElement utc = request.Element(Tds + "UTCDateTime");
                int Part(string part, string name) => (int?)utc?.Element(Tt + part)?.Element(Tt + name) ?? throw new FormatException();
                try
                {
                    offset = (new DateTime(Part("Date", "Year"), Part("Date", "Month"), Part("Date", "Day"),
                        Part("Time", "Hour"), Part("Time", "Minute"), Part("Time", "Second"), DateTimeKind.Utc) - DateTime.UtcNow).TotalSeconds;
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException)
                {
                    throw new DeviceFault("InvalidArgVal", "A manual time needs a valid UTC date and time.", "InvalidDateTime");
                }
            }
            else if (type != "NTP")
            {
                throw new DeviceFault("InvalidArgVal", "The date and time type is Manual or NTP.", "InvalidDateTime");
            }
            Setting("SystemDateAndTime").ReplaceNodes(InSchema(request).Where(e => e.Name != Tt + "UTCDateTime"));
            Setting("ClockOffset").Value = XmlConvert.ToString(offset);
            return new XElement(Tds + "SetSystemDateAndTimeResponse");
        }

        /// <summary>
        /// Puts back the settings of a backup this device made (see GetSystemBackup).
        /// </summary>
        private XElement RestoreSystem(XElement request)
        {
            string href = (string)request.Elements(Tds + "BackupFiles").Elements(Tt + "Data").Elements(Xop + "Include").Attributes("href").FirstOrDefault();
            XElement restored = null;
            if (href != null && href.StartsWith(BackupPrefix))
            {
                try
                {
                    restored = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(href.Substring(BackupPrefix.Length))));
                }
                catch (Exception e) when (e is FormatException || e is XmlException)
                {
                }
            }
            if (restored?.Name != "Settings")
            {
                throw new DeviceFault("InvalidArgVal", "The backup files are not a backup of this device.", "InvalidBackupFile");
            }
            settings = restored;
            Log("System", "Settings restored from a backup.");
            return new XElement(Tds + "RestoreSystemResponse");
        }

        private XElement NetworkInterface(string token) => Entry("NetworkInterfaces", token, "InvalidNetworkInterface", e => (string)e.Attribute("token"));

        /// <summary>
        /// Applies what the request sets (enabled, link, MTU, IPv4, IPv6, 802.3 and 802.11
        /// configurations) to the interface; what it leaves out stays.
        /// </summary>
        private XElement SetNetworkInterfaces(XElement request)
        {
            XElement stored = NetworkInterface((string)request.Element(Tds + "InterfaceToken"));
            XElement sent = request.Element(Tds + "NetworkInterface") ?? new XElement(Tds + "NetworkInterface");
            XElement Sent(string name) => sent.Element(Tt + name);
            XElement Stored(string name) => stored.Element(Tt + name);
            XElement Address(string name) => Sent(name) == null ? Stored(name) : new XElement(Tt + name,
                Sent(name).Element(Tt + "Enabled") ?? Stored(name)?.Element(Tt + "Enabled"),
                new XElement(Tt + "Config",
                    Sent(name).Elements().Where(e => e.Name != Tt + "Enabled" && e.Name != Tt + "DHCP"),
                    Sent(name).Element(Tt + "DHCP") ?? Stored(name)?.Element(Tt + "Config")?.Element(Tt + "DHCP")));
            if (Sent("Link") != null)
            {
                Stored("Link").Element(Tt + "AdminSettings").ReplaceNodes(Sent("Link").Nodes());
                Stored("Link").Element(Tt + "OperSettings").ReplaceNodes(Sent("Link").Nodes());
            }
            if (Sent("MTU") != null)
            {
                Stored("Info").SetElementValue(Tt + "MTU", Sent("MTU").Value);
            }
            XElement extension = Sent("Extension") == null ? Stored("Extension")
                : new XElement(Tt + "Extension", new XElement(Tt + "InterfaceType", (string)Stored("Link").Element(Tt + "InterfaceType")), Sent("Extension").Elements());
            // Only the stored copy of the interface changes, and no address of the machine is
            // reconfigured. That is why RebootNeeded is always false here, whatever the request
            // sets.
            stored.ReplaceNodes(Sent("Enabled") ?? Stored("Enabled"), Stored("Info"), Stored("Link"), Address("IPv4"), Address("IPv6"), extension);
            return new XElement(Tds + "SetNetworkInterfacesResponse", new XElement(Tds + "RebootNeeded", false));
        }

        /// <summary>
        /// The first 802.11 configuration of the interface the request names.
        /// </summary>
        private XElement Dot11Configuration(XElement request) =>
            NetworkInterface((string)request.Element(Tds + "InterfaceToken")).Element(Tt + "Extension")?.Element(Tt + "Dot11")
                ?? throw new DeviceFault("InvalidArgVal", "The interface is not an IEEE 802.11 interface.", "NotDot11");

        /// <summary>
        /// Changes the password (from then on the one that logs in) and level of existing users.
        /// </summary>
        private XElement SetUser(XElement request)
        {
            var changed = request.Elements(Tds + "User").ToList();
            if (changed.Any(c => users.All(u => u.Name != (string)c.Element(Tt + "Username"))))
            {
                throw new DeviceFault("InvalidArgVal", "Username not recognized.", "UsernameMissing");
            }
            foreach (XElement change in changed)
            {
                int index = users.FindIndex(u => u.Name == (string)change.Element(Tt + "Username"));
                users[index] = users[index] with
                {
                    Password = (string)change.Element(Tt + "Password") ?? users[index].Password,
                    Level = (string)change.Element(Tt + "UserLevel") ?? users[index].Level,
                };
                Log("Access", "User " + users[index].Name + " changed.");
            }
            return new XElement(Tds + "SetUserResponse");
        }

        /// <summary>
        /// Removes configurable scopes; fixed ones cannot be removed.
        /// </summary>
        private XElement RemoveScopes(XElement request)
        {
            var items = request.Elements(Tds + "ScopeItem").Select(e => e.Value).ToList();
            if (items.Any(FixedScopes.Contains))
            {
                throw new DeviceFault("OperationProhibited", "A fixed scope cannot be removed.", "FixedScope");
            }
            var removed = Setting("Scopes").Elements().Where(e => items.Contains(e.Value)).ToList();
            if (items.Any(item => removed.All(e => e.Value != item)))
            {
                throw new DeviceFault("InvalidArgVal", "The device has no such scope.", "NoScope");
            }
            removed.Remove();
            return new XElement(Tds + "RemoveScopesResponse", items.Select(item => new XElement(Tds + "ScopeItem", item)));
        }

        /// <summary>
        /// A new RSA key pair in the keystore and a certificate it signs itself, with the subject
        /// (by default the hostname) and validity asked for.
        /// </summary>
        private XElement CreateCertificate(XElement request)
        {
            string id = (string)request.Element(Tds + "CertificateID") ?? NewSecurityId("Certificate");
            if (certificates.ContainsKey(id))
            {
                throw new DeviceFault("InvalidArgVal", "A certificate has the ID " + id + ".", "CertificateID");
            }
            XElement signing = SigningRequestFor((string)request.Element(Tds + "Subject") ?? "CN=" + (string)Setting("Hostname").Element(Tt + "Name"));
            string keyId = (string)AddKey(Tas + "KeyID", RSA.Create(2048), request).Element(Tas + "KeyID");
            DateTime notBefore = (DateTime?)request.Element(Tds + "ValidNotBefore") ?? DateTime.UtcNow;
            using X509Certificate2 certificate = SigningRequest(signing, keys[keyId])
                .CreateSelfSigned(notBefore, (DateTime?)request.Element(Tds + "ValidNotAfter") ?? notBefore.AddYears(1));
            certificates[id] = new StoredCertificate(null, keyId, certificate.RawData);
            deviceCertificates[id] = false;
            return new XElement(Tds + "CreateCertificateResponse", DeviceCertificateXml(Tds + "NvtCertificate", id));
        }

        /// <summary>
        /// A keystore request (as SigningRequest reads it) for the subject, a distinguished name
        /// such as "CN=camera, O=Maker", signed with SHA-256 and RSA.
        /// </summary>
        private static XElement SigningRequestFor(string subject) => new XElement(Tas + "Request",
            new XElement(Tas + "Subject", new X500DistinguishedName(subject).EnumerateRelativeDistinguishedNames().Select(name =>
                new XElement(Tas + "GenericAttribute",
                    new XElement(Tas + "Type", name.GetSingleElementType().Value),
                    new XElement(Tas + "Value", name.GetSingleElementValue())))),
            new XElement(Tas + "SignatureAlgorithm", new XElement(Tas + "algorithm", "1.2.840.113549.1.1.11")));

        /// <summary>
        /// Stores the tt:Certificate in the keystore under its CertificateID, with the stored key
        /// whose public key it holds (which must have its private key when one is required).
        /// </summary>
        private string LoadCertificate(XElement certificate, bool privateKeyRequired)
        {
            string id = (string)certificate.Element(Tt + "CertificateID");
            if (id == null || certificates.ContainsKey(id))
            {
                throw new DeviceFault("InvalidArgVal", "A certificate needs an ID that no other has.", "CertificateID");
            }
            UploadCertificate(new XElement(Tas + "UploadCertificate",
                new XElement(Tas + "Certificate", (string)certificate.Element(Tt + "Certificate")?.Element(Tt + "Data")),
                new XElement(Tas + "PrivateKeyRequired", privateKeyRequired)), id);
            return id;
        }

        /// <summary>
        /// Stores each certificate with its private key (PKCS#8), which must be the certificate's.
        /// </summary>
        private XElement LoadCertificateWithPrivateKey(XElement request)
        {
            foreach (XElement sent in request.Elements(Tds + "CertificateWithPrivateKey"))
            {
                using X509Certificate2 certificate = X509CertificateLoader.LoadCertificate(Convert.FromBase64String((string)sent.Element(Tt + "Certificate")?.Element(Tt + "Data") ?? ""));
                AsymmetricAlgorithm key = Pkcs8KeyPair(Convert.FromBase64String((string)sent.Element(Tt + "PrivateKey")?.Element(Tt + "Data") ?? ""), null);
                if (!key.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(certificate.PublicKey.ExportSubjectPublicKeyInfo()))
                {
                    throw new DeviceFault("InvalidArgVal", "The private key is not the certificate's.", "NoMatchingPrivateKey");
                }
                AddKey(Tas + "KeyID", key, sent);
                deviceCertificates[LoadCertificate(sent, true)] = false;
            }
            return new XElement(Tds + "LoadCertificateWithPrivateKeyResponse");
        }

        private XElement DeviceCertificateXml(XName name, string id) => new XElement(name,
            new XElement(Tt + "CertificateID", id),
            new XElement(Tt + "Certificate", new XElement(Tt + "Data", Convert.ToBase64String(certificates[id].Der))));

        private XElement CertificateInformation(string id)
        {
            using X509Certificate2 certificate = X509CertificateLoader.LoadCertificate(certificates[id].Der);
            using AsymmetricAlgorithm key = (AsymmetricAlgorithm)certificate.GetRSAPublicKey() ?? certificate.GetECDsaPublicKey();
            return new XElement(Tds + "CertificateInformation", new XAttribute("CertificateID", id),
                new XElement(Tt + "IssuerDN", certificate.Issuer),
                new XElement(Tt + "SubjectDN", certificate.Subject),
                new XElement(Tt + "KeyLength", key?.KeySize),
                new XElement(Tt + "Version", certificate.Version),
                new XElement(Tt + "SerialNum", certificate.SerialNumber),
                new XElement(Tt + "SignatureAlgorithm", certificate.SignatureAlgorithm.Value),
                new XElement(Tt + "Validity",
                    new XElement(Tt + "From", certificate.NotBefore.ToUniversalTime()),
                    new XElement(Tt + "Until", certificate.NotAfter.ToUniversalTime())));
        }

        /// <summary>
        /// The device service's capabilities, as GetServiceCapabilities gives them.
        /// </summary>
        private static XElement DeviceServiceCapabilities() => new XElement(Tds + "Capabilities",
            new XElement(Tds + "Network",
                new XAttribute("IPFilter", true), new XAttribute("ZeroConfiguration", true), new XAttribute("IPVersion6", false),
                new XAttribute("DynDNS", true), new XAttribute("Dot11Configuration", true), new XAttribute("Dot1XConfigurations", 8),
                new XAttribute("HostnameFromDHCP", true), new XAttribute("NTP", 4), new XAttribute("DHCPv6", false)),
            new XElement(Tds + "Security",
                new XAttribute("TLS1.0", false), new XAttribute("TLS1.1", false), new XAttribute("TLS1.2", false),
                new XAttribute("OnboardKeyGeneration", true), new XAttribute("AccessPolicyConfig", true), new XAttribute("DefaultAccessPolicy", false),
                new XAttribute("Dot1X", true), new XAttribute("RemoteUserHandling", true), new XAttribute("X.509Token", false),
                new XAttribute("SAMLToken", false), new XAttribute("KerberosToken", false), new XAttribute("UsernameToken", true),
                new XAttribute("HttpDigest", false), new XAttribute("RELToken", false), new XAttribute("JsonWebToken", false),
                new XAttribute("SecurityPolicies", "PasswordComplexity PasswordHistory AuthFailureWarning"),
                new XAttribute("HashingAlgorithms", HashingAlgorithms)),
            new XElement(Tds + "System",
                new XAttribute("DiscoveryResolve", false), new XAttribute("DiscoveryBye", false), new XAttribute("RemoteDiscovery", true),
                new XAttribute("SystemBackup", true), new XAttribute("SystemLogging", true), new XAttribute("FirmwareUpgrade", true),
                new XAttribute("CloudFirmwareUpgrade", true), new XAttribute("HttpFirmwareUpgrade", true), new XAttribute("HttpSystemBackup", true),
                new XAttribute("HttpSystemLogging", true), new XAttribute("HttpSupportInformation", true), new XAttribute("StorageConfiguration", true),
                new XAttribute("MaxStorageConfigurations", 8), new XAttribute("GeoLocationEntries", 8), new XAttribute("StorageTypesSupported", "NFS CIFS FTP")),
            new XElement(Tds + "Misc", new XAttribute("AuxiliaryCommands", string.Join(" ", AuxiliaryCommands))));
    }
}
