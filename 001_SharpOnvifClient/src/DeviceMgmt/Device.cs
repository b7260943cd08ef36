/*
 * Declares the client contract for the ONVIF device management service. Every operation returns a
 * Task of its own response type and accepts an optional CancellationToken. When the token is
 * omitted it is default, which equals CancellationToken.None and never signals cancellation. Each
 * operation comes as a pair of overloads: one takes a prebuilt request object, the other takes
 * individual arguments or none. The interface holds no state and imposes no call order, so any
 * sequencing the device expects is left to the caller. The operations cover services and device
 * information, system maintenance, discovery, users and password policy, networking, relays,
 * wireless, storage, location, certificates and 802.1X configuration.
 */
namespace SharpOnvifClient.DeviceMgmt
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using SharpOnvifCommon.Onvif;


    /// <summary>
    /// Members carry explicit public modifiers, which C# 8 and later allow on interface members.
    /// They are still abstract, so an implementing class must provide every overload, either as a
    /// public method or as an explicit interface implementation.
    /// </summary>
    public interface Device
    {
        /// <summary>
        /// In every request-object overload in this interface, the request parameter has no default
        /// and only the token is optional. A call must therefore always name a request here, while
        /// the paired overload can be reached with fewer arguments.
        /// </summary>
        public Task<GetServicesResponse> GetServicesAsync(GetServicesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// IncludeCapability is a required bool, so GetServicesAsync(true) binds here. Parameter
        /// names are PascalCase throughout, so named arguments must match that casing, as in
        /// IncludeCapability: false.
        /// </summary>
        public Task<GetServicesResponse> GetServicesAsync(bool IncludeCapability, CancellationToken cancellationToken = default);

        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Calls with no arguments, or with only a token, resolve to this overload because the
        /// request overload needs its first argument. GetServiceCapabilitiesAsync() therefore
        /// compiles without building a request.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

        public Task<GetDeviceInformationResponse> GetDeviceInformationAsync(GetDeviceInformationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// If GetDeviceInformationRequest is a reference type, a bare null argument binds to the
        /// request overload. CancellationToken is a struct and cannot accept null, so there is no
        /// ambiguity with this overload.
        /// </summary>
        public Task<GetDeviceInformationResponse> GetDeviceInformationAsync(CancellationToken cancellationToken = default);

        public Task<SetSystemDateAndTimeResponse> SetSystemDateAndTimeAsync(SetSystemDateAndTimeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// All four values are required, and DaylightSavings is a non-nullable bool. A caller must
        /// therefore pick a setting type and a daylight-saving flag on every call through this
        /// overload.
        /// </summary>
        public Task<SetSystemDateAndTimeResponse> SetSystemDateAndTimeAsync(SetDateTimeType DateTimeType, bool DaylightSavings, OnvifTimeZone TimeZone, OnvifDateTime UTCDateTime, CancellationToken cancellationToken = default);

        public Task<GetSystemDateAndTimeResponse> GetSystemDateAndTimeAsync(GetSystemDateAndTimeRequest request, CancellationToken cancellationToken = default);
        public Task<GetSystemDateAndTimeResponse> GetSystemDateAndTimeAsync(CancellationToken cancellationToken = default);

        public Task<SetSystemFactoryDefaultResponse> SetSystemFactoryDefaultAsync(SetSystemFactoryDefaultRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// FactoryDefault is an enum parameter. As with any C# enum, a cast integer that matches no
        /// defined member still compiles, and this signature does nothing to reject it.
        /// </summary>
        public Task<SetSystemFactoryDefaultResponse> SetSystemFactoryDefaultAsync(FactoryDefaultType FactoryDefault, CancellationToken cancellationToken = default);

        public Task<UpgradeSystemFirmwareResponse> UpgradeSystemFirmwareAsync(UpgradeSystemFirmwareRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The firmware image travels as a single AttachmentData argument. There is no separate
        /// size, version or token parameter alongside it.
        /// </summary>
        public Task<UpgradeSystemFirmwareResponse> UpgradeSystemFirmwareAsync(AttachmentData Firmware, CancellationToken cancellationToken = default);

        public Task<SystemRebootResponse> SystemRebootAsync(SystemRebootRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A reboot takes no input beyond the optional token. Calls with no arguments select this
        /// overload.
        /// </summary>
        public Task<SystemRebootResponse> SystemRebootAsync(CancellationToken cancellationToken = default);

        public Task<RestoreSystemResponse> RestoreSystemAsync(RestoreSystemRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// BackupFiles is an array, so several backup entries go in one call. An empty array
        /// satisfies the signature just as a filled one does.
        /// </summary>
        public Task<RestoreSystemResponse> RestoreSystemAsync(BackupFile[] BackupFiles, CancellationToken cancellationToken = default);

        public Task<GetSystemBackupResponse> GetSystemBackupAsync(GetSystemBackupRequest request, CancellationToken cancellationToken = default);
        public Task<GetSystemBackupResponse> GetSystemBackupAsync(CancellationToken cancellationToken = default);

        public Task<GetSystemLogResponse> GetSystemLogAsync(GetSystemLogRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// LogType selects which log to fetch. It is a required enum value with no default, so
        /// every call names one.
        /// </summary>
        public Task<GetSystemLogResponse> GetSystemLogAsync(SystemLogType LogType, CancellationToken cancellationToken = default);

        public Task<GetSystemSupportInformationResponse> GetSystemSupportInformationAsync(GetSystemSupportInformationRequest request, CancellationToken cancellationToken = default);
        public Task<GetSystemSupportInformationResponse> GetSystemSupportInformationAsync(CancellationToken cancellationToken = default);

        public Task<GetScopesResponse> GetScopesAsync(GetScopesRequest request, CancellationToken cancellationToken = default);
        public Task<GetScopesResponse> GetScopesAsync(CancellationToken cancellationToken = default);

        public Task<SetScopesResponse> SetScopesAsync(SetScopesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// string[] accepts null, so if SetScopesRequest is also a reference type,
        /// SetScopesAsync(null) is ambiguous and will not compile. A cast such as (string[])null
        /// selects this overload. The same applies to each pair below whose value overload takes a
        /// single array or string.
        /// </summary>
        public Task<SetScopesResponse> SetScopesAsync(string[] Scopes, CancellationToken cancellationToken = default);

        public Task<AddScopesResponse> AddScopesAsync(AddScopesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// AddScopesAsync and RemoveScopesAsync share the identical value signature, a string array
        /// named ScopeItem. Only the method name separates adding from removing.
        /// </summary>
        public Task<AddScopesResponse> AddScopesAsync(string[] ScopeItem, CancellationToken cancellationToken = default);

        public Task<RemoveScopesResponse> RemoveScopesAsync(RemoveScopesRequest request, CancellationToken cancellationToken = default);
        public Task<RemoveScopesResponse> RemoveScopesAsync(string[] ScopeItem, CancellationToken cancellationToken = default);

        public Task<GetDiscoveryModeResponse> GetDiscoveryModeAsync(GetDiscoveryModeRequest request, CancellationToken cancellationToken = default);
        public Task<GetDiscoveryModeResponse> GetDiscoveryModeAsync(CancellationToken cancellationToken = default);

        public Task<SetDiscoveryModeResponse> SetDiscoveryModeAsync(SetDiscoveryModeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The parameter has the same name as its enum type. Inside an implementation, C#'s rule
        /// for a member named like its type still lets DiscoveryMode.SomeValue resolve to the enum
        /// member.
        /// </summary>
        public Task<SetDiscoveryModeResponse> SetDiscoveryModeAsync(DiscoveryMode DiscoveryMode, CancellationToken cancellationToken = default);

        public Task<GetRemoteDiscoveryModeResponse> GetRemoteDiscoveryModeAsync(GetRemoteDiscoveryModeRequest request, CancellationToken cancellationToken = default);
        public Task<GetRemoteDiscoveryModeResponse> GetRemoteDiscoveryModeAsync(CancellationToken cancellationToken = default);

        public Task<SetRemoteDiscoveryModeResponse> SetRemoteDiscoveryModeAsync(SetRemoteDiscoveryModeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This overload reuses the DiscoveryMode enum from SetDiscoveryModeAsync, with the
        /// parameter renamed to RemoteDiscoveryMode. Values from one setting can therefore be
        /// passed straight to the other.
        /// </summary>
        public Task<SetRemoteDiscoveryModeResponse> SetRemoteDiscoveryModeAsync(DiscoveryMode RemoteDiscoveryMode, CancellationToken cancellationToken = default);

        public Task<GetDPAddressesResponse> GetDPAddressesAsync(GetDPAddressesRequest request, CancellationToken cancellationToken = default);
        public Task<GetDPAddressesResponse> GetDPAddressesAsync(CancellationToken cancellationToken = default);

        public Task<SetDPAddressesResponse> SetDPAddressesAsync(SetDPAddressesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// DPAddress is an array of NetworkHost, so the entire address list is supplied in one
        /// call.
        /// </summary>
        public Task<SetDPAddressesResponse> SetDPAddressesAsync(NetworkHost[] DPAddress, CancellationToken cancellationToken = default);

        public Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(GetEndpointReferenceRequest request, CancellationToken cancellationToken = default);
        public Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(CancellationToken cancellationToken = default);

        public Task<GetUserRolesResponse> GetUserRolesAsync(GetUserRolesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Here UserRole is a string, whereas SetUserRoleAsync takes a UserRole object under the
        /// same parameter name. The value passed to the getter and the setter therefore differ in
        /// type.
        /// </summary>
        public Task<GetUserRolesResponse> GetUserRolesAsync(string UserRole, CancellationToken cancellationToken = default);

        public Task<SetUserRoleResponse> SetUserRoleAsync(SetUserRoleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// As with DiscoveryMode above, the parameter shares its type's name. Member access on
        /// UserRole inside an implementation still reaches the type's static members.
        /// </summary>
        public Task<SetUserRoleResponse> SetUserRoleAsync(UserRole UserRole, CancellationToken cancellationToken = default);

        public Task<DeleteUserRoleResponse> DeleteUserRoleAsync(DeleteUserRoleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion identifies a role by string, matching GetUserRolesAsync rather than
        /// SetUserRoleAsync.
        /// </summary>
        public Task<DeleteUserRoleResponse> DeleteUserRoleAsync(string UserRole, CancellationToken cancellationToken = default);

        public Task<GetRemoteUserResponse> GetRemoteUserAsync(GetRemoteUserRequest request, CancellationToken cancellationToken = default);
        public Task<GetRemoteUserResponse> GetRemoteUserAsync(CancellationToken cancellationToken = default);

        public Task<SetRemoteUserResponse> SetRemoteUserAsync(SetRemoteUserRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// RemoteUser is both the parameter name and its type, and the same name-resolution rule
        /// applies here.
        /// </summary>
        public Task<SetRemoteUserResponse> SetRemoteUserAsync(RemoteUser RemoteUser, CancellationToken cancellationToken = default);

        public Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request, CancellationToken cancellationToken = default);
        public Task<GetUsersResponse> GetUsersAsync(CancellationToken cancellationToken = default);

        public Task<CreateUsersResponse> CreateUsersAsync(CreateUsersRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// CreateUsersAsync and SetUserAsync both take User[] under the same parameter name. Only
        /// the method name distinguishes creating accounts from changing existing ones.
        /// </summary>
        public Task<CreateUsersResponse> CreateUsersAsync(User[] User, CancellationToken cancellationToken = default);

        public Task<DeleteUsersResponse> DeleteUsersAsync(DeleteUsersRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Users are removed by name, and several names can be passed in one array.
        /// </summary>
        public Task<DeleteUsersResponse> DeleteUsersAsync(string[] Username, CancellationToken cancellationToken = default);

        public Task<SetUserResponse> SetUserAsync(SetUserRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Although the method name is singular, the value overload takes an array, so several
        /// users can be changed per call.
        /// </summary>
        public Task<SetUserResponse> SetUserAsync(User[] User, CancellationToken cancellationToken = default);

        public Task<GetWsdlUrlResponse> GetWsdlUrlAsync(GetWsdlUrlRequest request, CancellationToken cancellationToken = default);
        public Task<GetWsdlUrlResponse> GetWsdlUrlAsync(CancellationToken cancellationToken = default);

        public Task<GetPasswordComplexityOptionsResponse> GetPasswordComplexityOptionsAsync(GetPasswordComplexityOptionsRequest request, CancellationToken cancellationToken = default);
        public Task<GetPasswordComplexityOptionsResponse> GetPasswordComplexityOptionsAsync(CancellationToken cancellationToken = default);

        public Task<GetPasswordComplexityConfigurationResponse> GetPasswordComplexityConfigurationAsync(GetPasswordComplexityConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<GetPasswordComplexityConfigurationResponse> GetPasswordComplexityConfigurationAsync(CancellationToken cancellationToken = default);

        public Task<SetPasswordComplexityConfigurationResponse> SetPasswordComplexityConfigurationAsync(SetPasswordComplexityConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// All six values are non-nullable value types with no defaults. This overload therefore
        /// cannot leave any single setting out, and every field must be supplied.
        /// </summary>
        public Task<SetPasswordComplexityConfigurationResponse> SetPasswordComplexityConfigurationAsync(int MinLen, int Uppercase, int Number, int SpecialChars, bool BlockUsernameOccurrence, bool PolicyConfigurationLocked, CancellationToken cancellationToken = default);

        public Task<GetPasswordHistoryConfigurationResponse> GetPasswordHistoryConfigurationAsync(GetPasswordHistoryConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<GetPasswordHistoryConfigurationResponse> GetPasswordHistoryConfigurationAsync(CancellationToken cancellationToken = default);

        public Task<SetPasswordHistoryConfigurationResponse> SetPasswordHistoryConfigurationAsync(SetPasswordHistoryConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both values are required. Length is a plain int, so the signature allows zero and
        /// negative numbers.
        /// </summary>
        public Task<SetPasswordHistoryConfigurationResponse> SetPasswordHistoryConfigurationAsync(bool Enabled, int Length, CancellationToken cancellationToken = default);

        public Task<GetAuthFailureWarningOptionsResponse> GetAuthFailureWarningOptionsAsync(GetAuthFailureWarningOptionsRequest request, CancellationToken cancellationToken = default);
        public Task<GetAuthFailureWarningOptionsResponse> GetAuthFailureWarningOptionsAsync(CancellationToken cancellationToken = default);

        public Task<GetAuthFailureWarningConfigurationResponse> GetAuthFailureWarningConfigurationAsync(GetAuthFailureWarningConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<GetAuthFailureWarningConfigurationResponse> GetAuthFailureWarningConfigurationAsync(CancellationToken cancellationToken = default);

        public Task<SetAuthFailureWarningConfigurationResponse> SetAuthFailureWarningConfigurationAsync(SetAuthFailureWarningConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// MonitorPeriod and MaxAuthFailures are required ints with no unit or range expressed in
        /// the signature. The caller must supply values the device accepts.
        /// </summary>
        public Task<SetAuthFailureWarningConfigurationResponse> SetAuthFailureWarningConfigurationAsync(bool Enabled, int MonitorPeriod, int MaxAuthFailures, CancellationToken cancellationToken = default);

        public Task<GetCapabilitiesResponse> GetCapabilitiesAsync(GetCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Category is an array, so several capability categories can be requested at once. Both an
        /// empty array and null satisfy the signature.
        /// </summary>
        public Task<GetCapabilitiesResponse> GetCapabilitiesAsync(CapabilityCategory[] Category, CancellationToken cancellationToken = default);

        public Task<GetHostnameResponse> GetHostnameAsync(GetHostnameRequest request, CancellationToken cancellationToken = default);
        public Task<GetHostnameResponse> GetHostnameAsync(CancellationToken cancellationToken = default);

        public Task<SetHostnameResponse> SetHostnameAsync(SetHostnameRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The new hostname is a plain string, and the signature does not constrain its format or
        /// length.
        /// </summary>
        public Task<SetHostnameResponse> SetHostnameAsync(string Name, CancellationToken cancellationToken = default);

        public Task<SetHostnameFromDHCPResponse> SetHostnameFromDHCPAsync(SetHostnameFromDHCPRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single bool toggles whether the hostname comes from DHCP. It has no default, so the
        /// caller states it explicitly.
        /// </summary>
        public Task<SetHostnameFromDHCPResponse> SetHostnameFromDHCPAsync(bool FromDHCP, CancellationToken cancellationToken = default);

        public Task<GetDNSResponse> GetDNSAsync(GetDNSRequest request, CancellationToken cancellationToken = default);
        public Task<GetDNSResponse> GetDNSAsync(CancellationToken cancellationToken = default);

        public Task<SetDNSResponse> SetDNSAsync(SetDNSRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The DHCP flag and both manual lists are required positionally. A caller switching to
        /// DHCP still passes something for SearchDomain and DNSManual, such as empty arrays.
        /// </summary>
        public Task<SetDNSResponse> SetDNSAsync(bool FromDHCP, string[] SearchDomain, OnvifIPAddress[] DNSManual, CancellationToken cancellationToken = default);

        public Task<GetNTPResponse> GetNTPAsync(GetNTPRequest request, CancellationToken cancellationToken = default);
        public Task<GetNTPResponse> GetNTPAsync(CancellationToken cancellationToken = default);

        public Task<SetNTPResponse> SetNTPAsync(SetNTPRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This follows the DNS pattern: a DHCP flag plus a manual list, here of NetworkHost
        /// entries, both required.
        /// </summary>
        public Task<SetNTPResponse> SetNTPAsync(bool FromDHCP, NetworkHost[] NTPManual, CancellationToken cancellationToken = default);

        public Task<GetDynamicDNSResponse> GetDynamicDNSAsync(GetDynamicDNSRequest request, CancellationToken cancellationToken = default);
        public Task<GetDynamicDNSResponse> GetDynamicDNSAsync(CancellationToken cancellationToken = default);

        public Task<SetDynamicDNSResponse> SetDynamicDNSAsync(SetDynamicDNSRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// TTL is typed as string rather than a number or TimeSpan, so its textual format is the
        /// caller's responsibility.
        /// </summary>
        public Task<SetDynamicDNSResponse> SetDynamicDNSAsync(DynamicDNSType Type, string Name, string TTL, CancellationToken cancellationToken = default);

        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request, CancellationToken cancellationToken = default);
        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(CancellationToken cancellationToken = default);

        public Task<SetNetworkInterfacesResponse> SetNetworkInterfacesAsync(SetNetworkInterfacesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// InterfaceToken names which interface the configuration applies to. The token is a plain
        /// string, and the configuration object is passed alongside it.
        /// </summary>
        public Task<SetNetworkInterfacesResponse> SetNetworkInterfacesAsync(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface, CancellationToken cancellationToken = default);

        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request, CancellationToken cancellationToken = default);
        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(CancellationToken cancellationToken = default);

        public Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(SetNetworkProtocolsRequest request, CancellationToken cancellationToken = default);
        public Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(NetworkProtocol[] NetworkProtocols, CancellationToken cancellationToken = default);

        public Task<GetNetworkDefaultGatewayResponse> GetNetworkDefaultGatewayAsync(GetNetworkDefaultGatewayRequest request, CancellationToken cancellationToken = default);
        public Task<GetNetworkDefaultGatewayResponse> GetNetworkDefaultGatewayAsync(CancellationToken cancellationToken = default);

        public Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(SetNetworkDefaultGatewayRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both lists are string arrays, so swapping the IPv4 and IPv6 arguments still compiles.
        /// Named arguments such as IPv6Address: ... guard against that mix-up.
        /// </summary>
        public Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(string[] IPv4Address, string[] IPv6Address, CancellationToken cancellationToken = default);

        public Task<GetZeroConfigurationResponse> GetZeroConfigurationAsync(GetZeroConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<GetZeroConfigurationResponse> GetZeroConfigurationAsync(CancellationToken cancellationToken = default);

        public Task<SetZeroConfigurationResponse> SetZeroConfigurationAsync(SetZeroConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Zero configuration is set per interface: the token picks the interface and Enabled gives
        /// its state.
        /// </summary>
        public Task<SetZeroConfigurationResponse> SetZeroConfigurationAsync(string InterfaceToken, bool Enabled, CancellationToken cancellationToken = default);

        public Task<GetIPAddressFilterResponse> GetIPAddressFilterAsync(GetIPAddressFilterRequest request, CancellationToken cancellationToken = default);
        public Task<GetIPAddressFilterResponse> GetIPAddressFilterAsync(CancellationToken cancellationToken = default);

        public Task<SetIPAddressFilterResponse> SetIPAddressFilterAsync(SetIPAddressFilterRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set, Add and Remove for the IP address filter all take one IPAddressFilter argument with
        /// the same name. Only the method chosen decides whether the filter is replaced, extended
        /// or reduced.
        /// </summary>
        public Task<SetIPAddressFilterResponse> SetIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default);

        public Task<AddIPAddressFilterResponse> AddIPAddressFilterAsync(AddIPAddressFilterRequest request, CancellationToken cancellationToken = default);
        public Task<AddIPAddressFilterResponse> AddIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default);

        public Task<RemoveIPAddressFilterResponse> RemoveIPAddressFilterAsync(RemoveIPAddressFilterRequest request, CancellationToken cancellationToken = default);
        public Task<RemoveIPAddressFilterResponse> RemoveIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default);

        public Task<GetAccessPolicyResponse> GetAccessPolicyAsync(GetAccessPolicyRequest request, CancellationToken cancellationToken = default);
        public Task<GetAccessPolicyResponse> GetAccessPolicyAsync(CancellationToken cancellationToken = default);

        public Task<SetAccessPolicyResponse> SetAccessPolicyAsync(SetAccessPolicyRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The policy file is passed as a single BinaryData value rather than a path or a stream.
        /// </summary>
        public Task<SetAccessPolicyResponse> SetAccessPolicyAsync(BinaryData PolicyFile, CancellationToken cancellationToken = default);

        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request, CancellationToken cancellationToken = default);
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(CancellationToken cancellationToken = default);

        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(SetRelayOutputSettingsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Relay outputs are addressed by a string token. The settings object applies to the relay
        /// that token names.
        /// </summary>
        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(string RelayOutputToken, RelayOutputSettings Properties, CancellationToken cancellationToken = default);

        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(SetRelayOutputStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This uses the same token scheme as SetRelayOutputSettingsAsync, but takes a
        /// RelayLogicalState instead of a settings object. The two calls can be made independently.
        /// </summary>
        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState, CancellationToken cancellationToken = default);

        public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(SendAuxiliaryCommandRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The auxiliary command is free text, so nothing in the signature restricts which commands
        /// can be sent.
        /// </summary>
        public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(string AuxiliaryCommand, CancellationToken cancellationToken = default);

        public Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(GetDot11CapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// XmlElement is fully qualified because System.Xml is not imported here. The Any array
        /// lets the caller pass arbitrary XML elements, including an empty array.
        /// </summary>
        public Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);

        public Task<GetDot11StatusResponse> GetDot11StatusAsync(GetDot11StatusRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The wireless status and network scan both take the interface token as a string. They
        /// share that single required argument.
        /// </summary>
        public Task<GetDot11StatusResponse> GetDot11StatusAsync(string InterfaceToken, CancellationToken cancellationToken = default);

        public Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request, CancellationToken cancellationToken = default);
        public Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(string InterfaceToken, CancellationToken cancellationToken = default);

        public Task<GetSystemUrisResponse> GetSystemUrisAsync(GetSystemUrisRequest request, CancellationToken cancellationToken = default);
        public Task<GetSystemUrisResponse> GetSystemUrisAsync(CancellationToken cancellationToken = default);

        public Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Starting a firmware upgrade takes no input. A no-argument call resolves to this
        /// overload.
        /// </summary>
        public Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(CancellationToken cancellationToken = default);

        public Task<UpgradeFirmwareResponse> UpgradeFirmwareAsync(UpgradeFirmwareRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Version is a plain string. As with the other string-taking overloads, a bare null would
        /// need a cast to select this method.
        /// </summary>
        public Task<UpgradeFirmwareResponse> UpgradeFirmwareAsync(string Version, CancellationToken cancellationToken = default);

        public Task<StartSystemRestoreResponse> StartSystemRestoreAsync(StartSystemRestoreRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// As with StartFirmwareUpgradeAsync, starting a restore needs no arguments in this
        /// overload.
        /// </summary>
        public Task<StartSystemRestoreResponse> StartSystemRestoreAsync(CancellationToken cancellationToken = default);

        public Task<GetStorageConfigurationsResponse> GetStorageConfigurationsAsync(GetStorageConfigurationsRequest request, CancellationToken cancellationToken = default);
        public Task<GetStorageConfigurationsResponse> GetStorageConfigurationsAsync(CancellationToken cancellationToken = default);

        public Task<CreateStorageConfigurationResponse> CreateStorageConfigurationAsync(CreateStorageConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Creation takes a StorageConfigurationData, while SetStorageConfigurationAsync takes a
        /// StorageConfiguration. These are two distinct types, so one cannot be passed where the
        /// other is expected.
        /// </summary>
        public Task<CreateStorageConfigurationResponse> CreateStorageConfigurationAsync(StorageConfigurationData StorageConfiguration, CancellationToken cancellationToken = default);

        public Task<GetStorageConfigurationResponse> GetStorageConfigurationAsync(GetStorageConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single storage configuration is fetched by its string Token. Deletion uses the same
        /// kind of token.
        /// </summary>
        public Task<GetStorageConfigurationResponse> GetStorageConfigurationAsync(string Token, CancellationToken cancellationToken = default);

        public Task<SetStorageConfigurationResponse> SetStorageConfigurationAsync(SetStorageConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<SetStorageConfigurationResponse> SetStorageConfigurationAsync(StorageConfiguration StorageConfiguration, CancellationToken cancellationToken = default);

        public Task<DeleteStorageConfigurationResponse> DeleteStorageConfigurationAsync(DeleteStorageConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<DeleteStorageConfigurationResponse> DeleteStorageConfigurationAsync(string Token, CancellationToken cancellationToken = default);

        public Task<GetGeoLocationResponse> GetGeoLocationAsync(GetGeoLocationRequest request, CancellationToken cancellationToken = default);
        public Task<GetGeoLocationResponse> GetGeoLocationAsync(CancellationToken cancellationToken = default);

        public Task<SetGeoLocationResponse> SetGeoLocationAsync(SetGeoLocationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// SetGeoLocationAsync and DeleteGeoLocationAsync both take a LocationEntity array with the
        /// same parameter name. The method name alone selects setting or deleting.
        /// </summary>
        public Task<SetGeoLocationResponse> SetGeoLocationAsync(LocationEntity[] Location, CancellationToken cancellationToken = default);

        public Task<DeleteGeoLocationResponse> DeleteGeoLocationAsync(DeleteGeoLocationRequest request, CancellationToken cancellationToken = default);
        public Task<DeleteGeoLocationResponse> DeleteGeoLocationAsync(LocationEntity[] Location, CancellationToken cancellationToken = default);

        public Task<SetHashingAlgorithmResponse> SetHashingAlgorithmAsync(SetHashingAlgorithmRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Algorithm is an array, so a list of algorithm identifiers is passed as strings in one
        /// call.
        /// </summary>
        public Task<SetHashingAlgorithmResponse> SetHashingAlgorithmAsync(string[] Algorithm, CancellationToken cancellationToken = default);

        public Task<CreateCertificateResponse> CreateCertificateAsync(CreateCertificateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// ValidNotBefore and ValidNotAfter are non-nullable DateTime values, so both bounds must
        /// be given. The signature leaves their Kind and their relative order to the caller.
        /// </summary>
        public Task<CreateCertificateResponse> CreateCertificateAsync(string CertificateID, string Subject, DateTime ValidNotBefore, DateTime ValidNotAfter, CancellationToken cancellationToken = default);

        public Task<GetCertificatesResponse> GetCertificatesAsync(GetCertificatesRequest request, CancellationToken cancellationToken = default);
        public Task<GetCertificatesResponse> GetCertificatesAsync(CancellationToken cancellationToken = default);

        public Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(GetCertificatesStatusRequest request, CancellationToken cancellationToken = default);
        public Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(CancellationToken cancellationToken = default);

        public Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(SetCertificatesStatusRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Statuses are passed as an array, so several certificates can be updated together.
        /// </summary>
        public Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(CertificateStatus[] CertificateStatus, CancellationToken cancellationToken = default);

        public Task<DeleteCertificatesResponse> DeleteCertificatesAsync(DeleteCertificatesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Certificates are deleted by ID, and several IDs fit in one string array.
        /// </summary>
        public Task<DeleteCertificatesResponse> DeleteCertificatesAsync(string[] CertificateID, CancellationToken cancellationToken = default);

        public Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(GetPkcs10RequestRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The request type is named GetPkcs10RequestRequest because the operation itself is called
        /// GetPkcs10Request and the interface appends Request to each operation name. Attributes is
        /// passed as BinaryData next to the ID and subject strings.
        /// </summary>
        public Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(string CertificateID, string Subject, BinaryData Attributes, CancellationToken cancellationToken = default);

        public Task<LoadCertificatesResponse> LoadCertificatesAsync(LoadCertificatesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Device certificates load from a Certificate array named NVTCertificate.
        /// LoadCACertificatesAsync uses the same element type under a different name.
        /// </summary>
        public Task<LoadCertificatesResponse> LoadCertificatesAsync(Certificate[] NVTCertificate, CancellationToken cancellationToken = default);

        public Task<GetClientCertificateModeResponse> GetClientCertificateModeAsync(GetClientCertificateModeRequest request, CancellationToken cancellationToken = default);
        public Task<GetClientCertificateModeResponse> GetClientCertificateModeAsync(CancellationToken cancellationToken = default);

        public Task<SetClientCertificateModeResponse> SetClientCertificateModeAsync(SetClientCertificateModeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client certificate mode is toggled with a single required bool.
        /// </summary>
        public Task<SetClientCertificateModeResponse> SetClientCertificateModeAsync(bool Enabled, CancellationToken cancellationToken = default);

        public Task<GetCACertificatesResponse> GetCACertificatesAsync(GetCACertificatesRequest request, CancellationToken cancellationToken = default);
        public Task<GetCACertificatesResponse> GetCACertificatesAsync(CancellationToken cancellationToken = default);

        public Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(LoadCertificateWithPrivateKeyRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The parameter and its element type share the name CertificateWithPrivateKey. The value
        /// is an array of that type, not a single instance.
        /// </summary>
        public Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(CertificateWithPrivateKey[] CertificateWithPrivateKey, CancellationToken cancellationToken = default);

        public Task<GetCertificateInformationResponse> GetCertificateInformationAsync(GetCertificateInformationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single certificate is looked up by its string ID.
        /// </summary>
        public Task<GetCertificateInformationResponse> GetCertificateInformationAsync(string CertificateID, CancellationToken cancellationToken = default);

        public Task<LoadCACertificatesResponse> LoadCACertificatesAsync(LoadCACertificatesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This takes the same Certificate array type as LoadCertificatesAsync, so passing a list
        /// to the wrong method still compiles.
        /// </summary>
        public Task<LoadCACertificatesResponse> LoadCACertificatesAsync(Certificate[] CACertificate, CancellationToken cancellationToken = default);

        public Task<CreateDot1XConfigurationResponse> CreateDot1XConfigurationAsync(CreateDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create and Set both take a Dot1XConfiguration under the same parameter name. Only the
        /// method name separates adding a configuration from changing one.
        /// </summary>
        public Task<CreateDot1XConfigurationResponse> CreateDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, CancellationToken cancellationToken = default);

        public Task<SetDot1XConfigurationResponse> SetDot1XConfigurationAsync(SetDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        public Task<SetDot1XConfigurationResponse> SetDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, CancellationToken cancellationToken = default);

        public Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(GetDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single configuration is fetched by one token string, whereas deletion accepts an array
        /// of tokens.
        /// </summary>
        public Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(string Dot1XConfigurationToken, CancellationToken cancellationToken = default);

        public Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(GetDot1XConfigurationsRequest request, CancellationToken cancellationToken = default);
        public Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(CancellationToken cancellationToken = default);

        public Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Dot1XConfigurationToken is an array here, so several configurations can be removed in
        /// one call. The name is the same singular one used by GetDot1XConfigurationAsync.
        /// </summary>
        public Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string[] Dot1XConfigurationToken, CancellationToken cancellationToken = default);
    }
}
