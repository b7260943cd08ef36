using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Makes the shared schema contract for a type namespace and name.
    /// </summary>
    public static class XmlTypeFactory
    {
        /// <summary>
        /// A new contract of the type; null for a pair this library does not hold.
        /// </summary>
        public static XmlContract Create(string ns, string name)
        {
            switch (ns + "|" + name)
            {
                case "http://www.onvif.org/ver10/schema|AnalyticsCapabilities":
                    return new AnalyticsCapabilities();
                case "http://www.onvif.org/ver10/schema|AnalyticsDeviceCapabilities":
                    return new AnalyticsDeviceCapabilities();
                case "http://www.onvif.org/ver10/schema|AnalyticsDeviceExtension":
                    return new AnalyticsDeviceExtension();
                case "http://www.onvif.org/ver10/schema|AttachmentData":
                    return new AttachmentData();
                case "http://www.onvif.org/ver10/schema|BackupFile":
                    return new BackupFile();
                case "http://www.onvif.org/ver10/schema|BinaryData":
                    return new BinaryData();
                case "http://www.onvif.org/ver10/schema|Capabilities":
                    return new Capabilities();
                case "http://www.onvif.org/ver10/schema|CapabilitiesExtension":
                    return new CapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|CapabilitiesExtension2":
                    return new CapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|Certificate":
                    return new Certificate();
                case "http://www.onvif.org/ver10/schema|CertificateInformation":
                    return new CertificateInformation();
                case "http://www.onvif.org/ver10/schema|CertificateInformationExtension":
                    return new CertificateInformationExtension();
                case "http://www.onvif.org/ver10/schema|CertificateStatus":
                    return new CertificateStatus();
                case "http://www.onvif.org/ver10/schema|CertificateUsage":
                    return new CertificateUsage();
                case "http://www.onvif.org/ver10/schema|CertificateWithPrivateKey":
                    return new CertificateWithPrivateKey();
                case "http://www.onvif.org/ver10/schema|DNSInformation":
                    return new DNSInformation();
                case "http://www.onvif.org/ver10/schema|DNSInformationExtension":
                    return new DNSInformationExtension();
                case "http://www.onvif.org/ver10/schema|Date":
                    return new Date();
                case "http://www.onvif.org/ver10/schema|DateTime":
                    return new OnvifDateTime();
                case "http://www.onvif.org/ver10/schema|DateTimeRange":
                    return new DateTimeRange();
                case "http://www.onvif.org/ver10/schema|DeviceCapabilities":
                    return new DeviceCapabilities();
                case "http://www.onvif.org/ver10/schema|DeviceCapabilitiesExtension":
                    return new DeviceCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|DeviceEntity":
                    return new DeviceEntity();
                case "http://www.onvif.org/ver10/schema|DeviceIOCapabilities":
                    return new DeviceIOCapabilities();
                case "http://www.onvif.org/ver10/schema|DisplayCapabilities":
                    return new DisplayCapabilities();
                case "http://www.onvif.org/ver10/schema|Dot11AvailableNetworks":
                    return new Dot11AvailableNetworks();
                case "http://www.onvif.org/ver10/schema|Dot11AvailableNetworksExtension":
                    return new Dot11AvailableNetworksExtension();
                case "http://www.onvif.org/ver10/schema|Dot11Capabilities":
                    return new Dot11Capabilities();
                case "http://www.onvif.org/ver10/schema|Dot11Configuration":
                    return new Dot11Configuration();
                case "http://www.onvif.org/ver10/schema|Dot11PSKSet":
                    return new Dot11PSKSet();
                case "http://www.onvif.org/ver10/schema|Dot11PSKSetExtension":
                    return new Dot11PSKSetExtension();
                case "http://www.onvif.org/ver10/schema|Dot11SecurityConfiguration":
                    return new Dot11SecurityConfiguration();
                case "http://www.onvif.org/ver10/schema|Dot11SecurityConfigurationExtension":
                    return new Dot11SecurityConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|Dot11Status":
                    return new Dot11Status();
                case "http://www.onvif.org/ver10/schema|Dot1XConfiguration":
                    return new Dot1XConfiguration();
                case "http://www.onvif.org/ver10/schema|Dot1XConfigurationExtension":
                    return new Dot1XConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|Dot3Configuration":
                    return new Dot3Configuration();
                case "http://www.onvif.org/ver10/schema|DynamicDNSInformation":
                    return new DynamicDNSInformation();
                case "http://www.onvif.org/ver10/schema|DynamicDNSInformationExtension":
                    return new DynamicDNSInformationExtension();
                case "http://www.onvif.org/ver10/schema|EAPMethodConfiguration":
                    return new EAPMethodConfiguration();
                case "http://www.onvif.org/ver10/schema|EapMethodExtension":
                    return new EapMethodExtension();
                case "http://www.onvif.org/ver10/schema|EventCapabilities":
                    return new EventCapabilities();
                case "http://www.onvif.org/ver10/schema|GeoLocation":
                    return new GeoLocation();
                case "http://www.onvif.org/ver10/schema|GeoOrientation":
                    return new GeoOrientation();
                case "http://www.onvif.org/ver10/schema|HostnameInformation":
                    return new HostnameInformation();
                case "http://www.onvif.org/ver10/schema|HostnameInformationExtension":
                    return new HostnameInformationExtension();
                case "http://www.onvif.org/ver10/schema|IOCapabilities":
                    return new IOCapabilities();
                case "http://www.onvif.org/ver10/schema|IOCapabilitiesExtension":
                    return new IOCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|IOCapabilitiesExtension2":
                    return new IOCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|IPAddress":
                    return new OnvifIPAddress();
                case "http://www.onvif.org/ver10/schema|IPAddressFilter":
                    return new IPAddressFilter();
                case "http://www.onvif.org/ver10/schema|IPAddressFilterExtension":
                    return new IPAddressFilterExtension();
                case "http://www.onvif.org/ver10/schema|IPv4Configuration":
                    return new IPv4Configuration();
                case "http://www.onvif.org/ver10/schema|IPv4NetworkInterface":
                    return new IPv4NetworkInterface();
                case "http://www.onvif.org/ver10/schema|IPv4NetworkInterfaceSetConfiguration":
                    return new IPv4NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|IPv6Configuration":
                    return new IPv6Configuration();
                case "http://www.onvif.org/ver10/schema|IPv6ConfigurationExtension":
                    return new IPv6ConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|IPv6NetworkInterface":
                    return new IPv6NetworkInterface();
                case "http://www.onvif.org/ver10/schema|IPv6NetworkInterfaceSetConfiguration":
                    return new IPv6NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|ImagingCapabilities":
                    return new ImagingCapabilities();
                case "http://www.onvif.org/ver10/schema|IntRange":
                    return new IntRange();
                case "http://www.onvif.org/ver10/schema|LocalLocation":
                    return new LocalLocation();
                case "http://www.onvif.org/ver10/schema|LocalOrientation":
                    return new LocalOrientation();
                case "http://www.onvif.org/ver10/schema|LocationEntity":
                    return new LocationEntity();
                case "http://www.onvif.org/ver10/schema|MediaCapabilities":
                    return new MediaCapabilities();
                case "http://www.onvif.org/ver10/schema|MediaCapabilitiesExtension":
                    return new MediaCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|NTPInformation":
                    return new NTPInformation();
                case "http://www.onvif.org/ver10/schema|NTPInformationExtension":
                    return new NTPInformationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilities":
                    return new NetworkCapabilities();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilitiesExtension":
                    return new NetworkCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|NetworkCapabilitiesExtension2":
                    return new NetworkCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkGateway":
                    return new NetworkGateway();
                case "http://www.onvif.org/ver10/schema|NetworkHost":
                    return new NetworkHost();
                case "http://www.onvif.org/ver10/schema|NetworkHostExtension":
                    return new NetworkHostExtension();
                case "http://www.onvif.org/ver10/schema|NetworkInterface":
                    return new OnvifNetworkInterface();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceConnectionSetting":
                    return new NetworkInterfaceConnectionSetting();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceExtension":
                    return new NetworkInterfaceExtension();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceExtension2":
                    return new NetworkInterfaceExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceInfo":
                    return new NetworkInterfaceInfo();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceLink":
                    return new NetworkInterfaceLink();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfiguration":
                    return new NetworkInterfaceSetConfiguration();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfigurationExtension":
                    return new NetworkInterfaceSetConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkInterfaceSetConfigurationExtension2":
                    return new NetworkInterfaceSetConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|NetworkProtocol":
                    return new NetworkProtocol();
                case "http://www.onvif.org/ver10/schema|NetworkProtocolExtension":
                    return new NetworkProtocolExtension();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfiguration":
                    return new NetworkZeroConfiguration();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfigurationExtension":
                    return new NetworkZeroConfigurationExtension();
                case "http://www.onvif.org/ver10/schema|NetworkZeroConfigurationExtension2":
                    return new NetworkZeroConfigurationExtension2();
                case "http://www.onvif.org/ver10/schema|OnvifVersion":
                    return new OnvifVersion();
                case "http://www.onvif.org/ver10/schema|PTZCapabilities":
                    return new PTZCapabilities();
                case "http://www.onvif.org/ver10/schema|PrefixedIPv4Address":
                    return new PrefixedIPv4Address();
                case "http://www.onvif.org/ver10/schema|PrefixedIPv6Address":
                    return new PrefixedIPv6Address();
                case "http://www.onvif.org/ver10/schema|ProfileCapabilities":
                    return new ProfileCapabilities();
                case "http://www.onvif.org/ver10/schema|RealTimeStreamingCapabilities":
                    return new RealTimeStreamingCapabilities();
                case "http://www.onvif.org/ver10/schema|RealTimeStreamingCapabilitiesExtension":
                    return new RealTimeStreamingCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|ReceiverCapabilities":
                    return new ReceiverCapabilities();
                case "http://www.onvif.org/ver10/schema|RecordingCapabilities":
                    return new RecordingCapabilities();
                case "http://www.onvif.org/ver10/schema|RelayOutput":
                    return new RelayOutput();
                case "http://www.onvif.org/ver10/schema|RelayOutputSettings":
                    return new RelayOutputSettings();
                case "http://www.onvif.org/ver10/schema|RemoteUser":
                    return new RemoteUser();
                case "http://www.onvif.org/ver10/schema|ReplayCapabilities":
                    return new ReplayCapabilities();
                case "http://www.onvif.org/ver10/schema|Scope":
                    return new OnvifScope();
                case "http://www.onvif.org/ver10/schema|SearchCapabilities":
                    return new SearchCapabilities();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilities":
                    return new SecurityCapabilities();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilitiesExtension":
                    return new SecurityCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|SecurityCapabilitiesExtension2":
                    return new SecurityCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|SupportInformation":
                    return new SupportInformation();
                case "http://www.onvif.org/ver10/schema|SystemCapabilities":
                    return new SystemCapabilities();
                case "http://www.onvif.org/ver10/schema|SystemCapabilitiesExtension":
                    return new SystemCapabilitiesExtension();
                case "http://www.onvif.org/ver10/schema|SystemCapabilitiesExtension2":
                    return new SystemCapabilitiesExtension2();
                case "http://www.onvif.org/ver10/schema|SystemDateTime":
                    return new SystemDateTime();
                case "http://www.onvif.org/ver10/schema|SystemDateTimeExtension":
                    return new SystemDateTimeExtension();
                case "http://www.onvif.org/ver10/schema|SystemLog":
                    return new SystemLog();
                case "http://www.onvif.org/ver10/schema|SystemLogUri":
                    return new SystemLogUri();
                case "http://www.onvif.org/ver10/schema|TLSConfiguration":
                    return new TLSConfiguration();
                case "http://www.onvif.org/ver10/schema|Time":
                    return new Time();
                case "http://www.onvif.org/ver10/schema|TimeZone":
                    return new OnvifTimeZone();
                case "http://www.onvif.org/ver10/schema|User":
                    return new User();
                case "http://www.onvif.org/ver10/schema|UserExtension":
                    return new UserExtension();
                case "http://www.onvif.org/ver10/schema|UserRole":
                    return new UserRole();
                case "http://www.w3.org/2004/08/xop/include|Include":
                    return new Include();
                default:
                    return null;
            }
        }
    }
}
