// -------------------------------------------
//  This file is generated. Do not modify.
// -------------------------------------------
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt {

    /// <summary>
    /// Typed client for the device management service; every operation is posted to the single
    /// endpoint given at construction, and all operations share that endpoint's settings and
    /// credentials.
    /// </summary>
    public class DeviceClient : SoapClientBase, Device {

        /// <summary>
        /// Without credentials, requests go out with default settings and no login, so devices that
        /// demand authentication reject everything but the operations they allow anonymously.
        /// </summary>
        public DeviceClient(string endpointUri) : base(endpointUri, new OnvifClientSettings()) {}

        /// <summary>
        /// The user name and password are passed into the settings object, so every call from this
        /// instance carries the same login; use a separate instance per account.
        /// </summary>
        public DeviceClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password)) {}

        /// <summary>
        /// Lets the caller supply a prepared settings object instead of building one from a user
        /// name and password.
        /// </summary>
        public DeviceClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings) {}

        /// <summary>
        /// Maps a namespace and element name from a response body to the generated contract type,
        /// so typed response objects can be filled.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name) {
            // Every lookup goes through the shared factory, so a type missing from it cannot be
            // resolved by this client either.
            return XmlTypeFactory.Create(ns, name);
        }

        /// <summary>
        /// Returns information about services on the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetServicesResponse> GetServicesAsync(GetServicesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetServicesResponse>("http://www.onvif.org/ver10/device/wsdl/GetServices", "http://www.onvif.org/ver10/device/wsdl", "GetServices", request, () => new GetServicesResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns information about services on the device.
        /// </summary>
        /// <param name="IncludeCapability">Indicates if the Capabilities element shall be returned in the response (see the detailed definition in the GetServiceCapabilities service capability command).</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetServicesResponse> GetServicesAsync(bool IncludeCapability, CancellationToken cancellationToken = default(CancellationToken)) {
            // Each short overload only wraps its arguments in the request object and forwards the
            // token, so both forms send the same message.
            return GetServicesAsync(new GetServicesRequest(IncludeCapability), cancellationToken);
        }

        /// <summary>
        /// Returns the capabilities of the device service. The result is returned in a typed answer.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The factory lambda builds a new response object on every call, so concurrent calls
            // never share a result instance.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/device/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/device/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns the capabilities of the device service. The result is returned in a typed answer.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            // The request has no fields here; it exists so the message still carries an empty
            // GetServiceCapabilities element.
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation gets basic device information from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDeviceInformationResponse> GetDeviceInformationAsync(GetDeviceInformationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDeviceInformationResponse>("http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation", "http://www.onvif.org/ver10/device/wsdl", "GetDeviceInformation", request, () => new GetDeviceInformationResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation gets basic device information from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDeviceInformationResponse> GetDeviceInformationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDeviceInformationAsync(new GetDeviceInformationRequest(), cancellationToken);
        }

        /// <summary>
        /// Set the device system date and time. The device shall support the include of UTCDateTime or LocalDateTime in one request. If both of them exists, UTCDateTime will be used.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetSystemDateAndTimeResponse> SetSystemDateAndTimeAsync(SetSystemDateAndTimeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // If a request carries both UTCDateTime and LocalDateTime, the device uses
            // UTCDateTime, as the summary states.
            return InvokeAsync<SetSystemDateAndTimeResponse>("http://www.onvif.org/ver10/device/wsdl/SetSystemDateAndTime", "http://www.onvif.org/ver10/device/wsdl", "SetSystemDateAndTime", request, () => new SetSystemDateAndTimeResponse(), cancellationToken);
        }

        /// <summary>
        /// Set the device system date and time. The device shall support the include of UTCDateTime or LocalDateTime in one request. If both of them exists, UTCDateTime will be used.
        /// </summary>
        /// <param name="DateTimeType">Indicates if the time is set manually or through NTP, if set to NTP DateTime parameters are not required.</param>
        /// <param name="DaylightSavings">Indicates if daylight savings is on or off.</param>
        /// <param name="TimeZone">The time zone in POSIX 1003.1 format.</param>
        /// <param name="UTCDateTime">Date and time in UTC.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetSystemDateAndTimeResponse> SetSystemDateAndTimeAsync(SetDateTimeType DateTimeType, bool DaylightSavings, OnvifTimeZone TimeZone, OnvifDateTime UTCDateTime, CancellationToken cancellationToken = default(CancellationToken)) {
            // This overload takes only UTCDateTime, so a local-time value can be sent only by
            // building the request object directly.
            return SetSystemDateAndTimeAsync(new SetSystemDateAndTimeRequest(DateTimeType, DaylightSavings, TimeZone, UTCDateTime), cancellationToken);
        }

        /// <summary>
        /// Get the device system date and time.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemDateAndTimeResponse> GetSystemDateAndTimeAsync(GetSystemDateAndTimeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetSystemDateAndTimeResponse>("http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime", "http://www.onvif.org/ver10/device/wsdl", "GetSystemDateAndTime", request, () => new GetSystemDateAndTimeResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the device system date and time.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemDateAndTimeResponse> GetSystemDateAndTimeAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetSystemDateAndTimeAsync(new GetSystemDateAndTimeRequest(), cancellationToken);
        }

        /// <summary>
        /// Reload the parameters on a device to their factory default values.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetSystemFactoryDefaultResponse> SetSystemFactoryDefaultAsync(SetSystemFactoryDefaultRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The factory-default level chosen in the request decides how much is reset; the
            // device may drop its network settings and become unreachable at the current endpoint
            // afterwards.
            return InvokeAsync<SetSystemFactoryDefaultResponse>("http://www.onvif.org/ver10/device/wsdl/SetSystemFactoryDefault", "http://www.onvif.org/ver10/device/wsdl", "SetSystemFactoryDefault", request, () => new SetSystemFactoryDefaultResponse(), cancellationToken);
        }

        /// <summary>
        /// Reload the parameters on a device to their factory default values.
        /// </summary>
        /// <param name="FactoryDefault">Indicates how much of the device will be reset.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetSystemFactoryDefaultResponse> SetSystemFactoryDefaultAsync(FactoryDefaultType FactoryDefault, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetSystemFactoryDefaultAsync(new SetSystemFactoryDefaultRequest(FactoryDefault), cancellationToken);
        }

        /// <summary>
        /// Upgrade a device firmware version
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<UpgradeSystemFirmwareResponse> UpgradeSystemFirmwareAsync(UpgradeSystemFirmwareRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Firmware is sent inline as attachment data in one request, so the whole image
            // travels in a single message body.
            return InvokeAsync<UpgradeSystemFirmwareResponse>("http://www.onvif.org/ver10/device/wsdl/UpgradeSystemFirmware", "http://www.onvif.org/ver10/device/wsdl", "UpgradeSystemFirmware", request, () => new UpgradeSystemFirmwareResponse(), cancellationToken);
        }

        /// <summary>
        /// Upgrade a device firmware version
        /// </summary>
        /// <param name="Firmware">Binary data of firmware</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<UpgradeSystemFirmwareResponse> UpgradeSystemFirmwareAsync(AttachmentData Firmware, CancellationToken cancellationToken = default(CancellationToken)) {
            return UpgradeSystemFirmwareAsync(new UpgradeSystemFirmwareRequest(Firmware), cancellationToken);
        }

        /// <summary>
        /// Reboot a device
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SystemRebootResponse> SystemRebootAsync(SystemRebootRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // A reboot takes the device offline; calls made through this instance right after it
            // are likely to fail until the device is back.
            return InvokeAsync<SystemRebootResponse>("http://www.onvif.org/ver10/device/wsdl/SystemReboot", "http://www.onvif.org/ver10/device/wsdl", "SystemReboot", request, () => new SystemRebootResponse(), cancellationToken);
        }

        /// <summary>
        /// Reboot a device
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SystemRebootResponse> SystemRebootAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return SystemRebootAsync(new SystemRebootRequest(), cancellationToken);
        }

        /// <summary>
        /// Restore the backup configuration settings to a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RestoreSystemResponse> RestoreSystemAsync(RestoreSystemRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Restoring overwrites the device configuration with the supplied backup files.
            return InvokeAsync<RestoreSystemResponse>("http://www.onvif.org/ver10/device/wsdl/RestoreSystem", "http://www.onvif.org/ver10/device/wsdl", "RestoreSystem", request, () => new RestoreSystemResponse(), cancellationToken);
        }

        /// <summary>
        /// Restore the backup configuration settings to a device.
        /// </summary>
        /// <param name="BackupFiles">Array of configuration and data files</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RestoreSystemResponse> RestoreSystemAsync(BackupFile[] BackupFiles, CancellationToken cancellationToken = default(CancellationToken)) {
            return RestoreSystemAsync(new RestoreSystemRequest(BackupFiles), cancellationToken);
        }

        /// <summary>
        /// Get the configuration settings and data files from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemBackupResponse> GetSystemBackupAsync(GetSystemBackupRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetSystemBackupResponse>("http://www.onvif.org/ver10/device/wsdl/GetSystemBackup", "http://www.onvif.org/ver10/device/wsdl", "GetSystemBackup", request, () => new GetSystemBackupResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the configuration settings and data files from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemBackupResponse> GetSystemBackupAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetSystemBackupAsync(new GetSystemBackupRequest(), cancellationToken);
        }

        /// <summary>
        /// Get the system log from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemLogResponse> GetSystemLogAsync(GetSystemLogRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetSystemLogResponse>("http://www.onvif.org/ver10/device/wsdl/GetSystemLog", "http://www.onvif.org/ver10/device/wsdl", "GetSystemLog", request, () => new GetSystemLogResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the system log from the device.
        /// </summary>
        /// <param name="LogType">Type of system log.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemLogResponse> GetSystemLogAsync(SystemLogType LogType, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetSystemLogAsync(new GetSystemLogRequest(LogType), cancellationToken);
        }

        /// <summary>
        /// Get the system information from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemSupportInformationResponse> GetSystemSupportInformationAsync(GetSystemSupportInformationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetSystemSupportInformationResponse>("http://www.onvif.org/ver10/device/wsdl/GetSystemSupportInformation", "http://www.onvif.org/ver10/device/wsdl", "GetSystemSupportInformation", request, () => new GetSystemSupportInformationResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the system information from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemSupportInformationResponse> GetSystemSupportInformationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetSystemSupportInformationAsync(new GetSystemSupportInformationRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation requests the scope parameters of a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetScopesResponse> GetScopesAsync(GetScopesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Only the configurable scopes change through the set, add and remove operations
            // below; factory scopes stay as they are.
            return InvokeAsync<GetScopesResponse>("http://www.onvif.org/ver10/device/wsdl/GetScopes", "http://www.onvif.org/ver10/device/wsdl", "GetScopes", request, () => new GetScopesResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation requests the scope parameters of a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetScopesResponse> GetScopesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetScopesAsync(new GetScopesRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets a new set of scope parameters into the device. The factory scope parameters will not be affected by SetScopes. The new scopes will replace the existing onvif:configurable scope parameters.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetScopesResponse> SetScopesAsync(SetScopesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Set replaces every configurable scope with the given list, unlike Add, which leaves
            // existing ones in place.
            return InvokeAsync<SetScopesResponse>("http://www.onvif.org/ver10/device/wsdl/SetScopes", "http://www.onvif.org/ver10/device/wsdl", "SetScopes", request, () => new SetScopesResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets a new set of scope parameters into the device. The factory scope parameters will not be affected by SetScopes. The new scopes will replace the existing onvif:configurable scope parameters.
        /// </summary>
        /// <param name="Scopes">List of scope parameters.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetScopesResponse> SetScopesAsync(string[] Scopes, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetScopesAsync(new SetScopesRequest(Scopes), cancellationToken);
        }

        /// <summary>
        /// Adding new configurable scope parameters. This method is not affecting any existing scope parameters.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<AddScopesResponse> AddScopesAsync(AddScopesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<AddScopesResponse>("http://www.onvif.org/ver10/device/wsdl/AddScopes", "http://www.onvif.org/ver10/device/wsdl", "AddScopes", request, () => new AddScopesResponse(), cancellationToken);
        }

        /// <summary>
        /// Adding new configurable scope parameters. This method is not affecting any existing scope parameters.
        /// </summary>
        /// <param name="ScopeItem">URI defining a scope.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<AddScopesResponse> AddScopesAsync(string[] ScopeItem, CancellationToken cancellationToken = default(CancellationToken)) {
            return AddScopesAsync(new AddScopesRequest(ScopeItem), cancellationToken);
        }

        /// <summary>
        /// Delete one or several configurable scope parameters. Returns a list of the deleted scope-parameters.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RemoveScopesResponse> RemoveScopesAsync(RemoveScopesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The response lists the scopes that were actually deleted, which may be fewer than
            // were asked for.
            return InvokeAsync<RemoveScopesResponse>("http://www.onvif.org/ver10/device/wsdl/RemoveScopes", "http://www.onvif.org/ver10/device/wsdl", "RemoveScopes", request, () => new RemoveScopesResponse(), cancellationToken);
        }

        /// <summary>
        /// Delete one or several configurable scope parameters. Returns a list of the deleted scope-parameters.
        /// </summary>
        /// <param name="ScopeItem">URI defining a scope.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RemoveScopesResponse> RemoveScopesAsync(string[] ScopeItem, CancellationToken cancellationToken = default(CancellationToken)) {
            return RemoveScopesAsync(new RemoveScopesRequest(ScopeItem), cancellationToken);
        }

        /// <summary>
        /// Gets the discovery mode setting of a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDiscoveryModeResponse> GetDiscoveryModeAsync(GetDiscoveryModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDiscoveryModeResponse>("http://www.onvif.org/ver10/device/wsdl/GetDiscoveryMode", "http://www.onvif.org/ver10/device/wsdl", "GetDiscoveryMode", request, () => new GetDiscoveryModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the discovery mode setting of a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDiscoveryModeResponse> GetDiscoveryModeAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDiscoveryModeAsync(new GetDiscoveryModeRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets the discovery mode setting of a device. The default value shall be Discoverable because the clients need to discover the newly installed device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDiscoveryModeResponse> SetDiscoveryModeAsync(SetDiscoveryModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Turning discovery off leaves the device reachable only by clients that already know
            // its address.
            return InvokeAsync<SetDiscoveryModeResponse>("http://www.onvif.org/ver10/device/wsdl/SetDiscoveryMode", "http://www.onvif.org/ver10/device/wsdl", "SetDiscoveryMode", request, () => new SetDiscoveryModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets the discovery mode setting of a device. The default value shall be Discoverable because the clients need to discover the newly installed device.
        /// </summary>
        /// <param name="DiscoveryMode">Indicates the discovery mode setting of the device.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDiscoveryModeResponse> SetDiscoveryModeAsync(DiscoveryMode DiscoveryMode, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetDiscoveryModeAsync(new SetDiscoveryModeRequest(DiscoveryMode), cancellationToken);
        }

        /// <summary>
        /// Gets the remote discovery mode setting of a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRemoteDiscoveryModeResponse> GetRemoteDiscoveryModeAsync(GetRemoteDiscoveryModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetRemoteDiscoveryModeResponse>("http://www.onvif.org/ver10/device/wsdl/GetRemoteDiscoveryMode", "http://www.onvif.org/ver10/device/wsdl", "GetRemoteDiscoveryMode", request, () => new GetRemoteDiscoveryModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the remote discovery mode setting of a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRemoteDiscoveryModeResponse> GetRemoteDiscoveryModeAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetRemoteDiscoveryModeAsync(new GetRemoteDiscoveryModeRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets the remote discovery mode setting of a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRemoteDiscoveryModeResponse> SetRemoteDiscoveryModeAsync(SetRemoteDiscoveryModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetRemoteDiscoveryModeResponse>("http://www.onvif.org/ver10/device/wsdl/SetRemoteDiscoveryMode", "http://www.onvif.org/ver10/device/wsdl", "SetRemoteDiscoveryMode", request, () => new SetRemoteDiscoveryModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets the remote discovery mode setting of a device.
        /// </summary>
        /// <param name="RemoteDiscoveryMode">Indicates the discovery mode setting of the device.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRemoteDiscoveryModeResponse> SetRemoteDiscoveryModeAsync(DiscoveryMode RemoteDiscoveryMode, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetRemoteDiscoveryModeAsync(new SetRemoteDiscoveryModeRequest(RemoteDiscoveryMode), cancellationToken);
        }

        /// <summary>
        /// Gets the remote discovery proxy address or addresses from a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDPAddressesResponse> GetDPAddressesAsync(GetDPAddressesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDPAddressesResponse>("http://www.onvif.org/ver10/device/wsdl/GetDPAddresses", "http://www.onvif.org/ver10/device/wsdl", "GetDPAddresses", request, () => new GetDPAddressesResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the remote discovery proxy address or addresses from a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDPAddressesResponse> GetDPAddressesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDPAddressesAsync(new GetDPAddressesRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets the remote discovery proxy address or addresses on a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDPAddressesResponse> SetDPAddressesAsync(SetDPAddressesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetDPAddressesResponse>("http://www.onvif.org/ver10/device/wsdl/SetDPAddresses", "http://www.onvif.org/ver10/device/wsdl", "SetDPAddresses", request, () => new SetDPAddressesResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets the remote discovery proxy address or addresses on a device.
        /// </summary>
        /// <param name="DPAddress">Discovery proxy address or addresses.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDPAddressesResponse> SetDPAddressesAsync(NetworkHost[] DPAddress, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetDPAddressesAsync(new SetDPAddressesRequest(DPAddress), cancellationToken);
        }

        /// <summary>
        /// Gets the WS endpoint information as per WS-Addressing 1.0.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(GetEndpointReferenceRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetEndpointReferenceResponse>("http://www.onvif.org/ver10/device/wsdl/GetEndpointReference", "http://www.onvif.org/ver10/device/wsdl", "GetEndpointReference", request, () => new GetEndpointReferenceResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the WS endpoint information as per WS-Addressing 1.0.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetEndpointReferenceAsync(new GetEndpointReferenceRequest(), cancellationToken);
        }

        /// <summary>
        /// Returns a list of user roles. If no user roles are available, an empty list will be returned.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetUserRolesResponse> GetUserRolesAsync(GetUserRolesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetUserRolesResponse>("http://www.onvif.org/ver10/device/wsdl/GetUserRoles", "http://www.onvif.org/ver10/device/wsdl", "GetUserRoles", request, () => new GetUserRolesResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns a list of user roles. If no user roles are available, an empty list will be returned.
        /// </summary>
        /// <param name="UserRole">Optional variable to filter user roles by a specific role name. If a user role is found with this name, that role will be included alone in the list. If no such user role is found, the empty list will be returned.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetUserRolesResponse> GetUserRolesAsync(string UserRole, CancellationToken cancellationToken = default(CancellationToken)) {
            // Passing a role name narrows the reply to that one role, or to an empty list if no
            // role has that name.
            return GetUserRolesAsync(new GetUserRolesRequest(UserRole), cancellationToken);
        }

        /// <summary>
        /// Add or update an existing user role definition. If a role already exists, the existing role is replaced, otherwise a new role is added. Predefined roles or fixed may not be modified or replaced.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetUserRoleResponse> SetUserRoleAsync(SetUserRoleRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // An existing role with the same name is replaced whole; predefined or fixed roles
            // cannot be changed this way.
            return InvokeAsync<SetUserRoleResponse>("http://www.onvif.org/ver10/device/wsdl/SetUserRole", "http://www.onvif.org/ver10/device/wsdl", "SetUserRole", request, () => new SetUserRoleResponse(), cancellationToken);
        }

        /// <summary>
        /// Add or update an existing user role definition. If a role already exists, the existing role is replaced, otherwise a new role is added. Predefined roles or fixed may not be modified or replaced.
        /// </summary>
        /// <param name="UserRole">New user role, otherwise the existing user role will be overwritten.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetUserRoleResponse> SetUserRoleAsync(UserRole UserRole, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetUserRoleAsync(new SetUserRoleRequest(UserRole), cancellationToken);
        }

        /// <summary>
        /// Delete an existing user role. Predefined or fixed roles cannot be deleted. If any users are assigned to the deleted user role, the IO indicates a failure.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteUserRoleResponse> DeleteUserRoleAsync(DeleteUserRoleRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Deletion fails while any user is still assigned to the role.
            return InvokeAsync<DeleteUserRoleResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteUserRole", "http://www.onvif.org/ver10/device/wsdl", "DeleteUserRole", request, () => new DeleteUserRoleResponse(), cancellationToken);
        }

        /// <summary>
        /// Delete an existing user role. Predefined or fixed roles cannot be deleted. If any users are assigned to the deleted user role, the IO indicates a failure.
        /// </summary>
        /// <param name="UserRole">Name of user role for deletion.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteUserRoleResponse> DeleteUserRoleAsync(string UserRole, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteUserRoleAsync(new DeleteUserRoleRequest(UserRole), cancellationToken);
        }

        /// <summary>
        /// This operation returns the configured remote user (if any). This method is optional, but if supported, GetServiceCapabilities shall indicate the support.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRemoteUserResponse> GetRemoteUserAsync(GetRemoteUserRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Optional on devices; check GetServiceCapabilities before relying on it.
            return InvokeAsync<GetRemoteUserResponse>("http://www.onvif.org/ver10/device/wsdl/GetRemoteUser", "http://www.onvif.org/ver10/device/wsdl", "GetRemoteUser", request, () => new GetRemoteUserResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation returns the configured remote user (if any). This method is optional, but if supported, GetServiceCapabilities shall indicate the support.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRemoteUserResponse> GetRemoteUserAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetRemoteUserAsync(new GetRemoteUserRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation configures a remote user to enable use of PTZ or other operations from an upstream device.  Note that the remote user is typically the only user allowed to authenticate with an upstream device.  This method is optional, but if supported, GetServiceCapabilities shall indicate the support and the GetRemoteUser command shall be supported.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRemoteUserResponse> SetRemoteUserAsync(SetRemoteUserRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetRemoteUserResponse>("http://www.onvif.org/ver10/device/wsdl/SetRemoteUser", "http://www.onvif.org/ver10/device/wsdl", "SetRemoteUser", request, () => new SetRemoteUserResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation configures a remote user to enable use of PTZ or other operations from an upstream device.  Note that the remote user is typically the only user allowed to authenticate with an upstream device.  This method is optional, but if supported, GetServiceCapabilities shall indicate the support and the GetRemoteUser command shall be supported.
        /// </summary>
        /// <param name="RemoteUser">Details of remote user configuration.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRemoteUserResponse> SetRemoteUserAsync(RemoteUser RemoteUser, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetRemoteUserAsync(new SetRemoteUserRequest(RemoteUser), cancellationToken);
        }

        /// <summary>
        /// Returns a list of registered users and their user-levels.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetUsersResponse>("http://www.onvif.org/ver10/device/wsdl/GetUsers", "http://www.onvif.org/ver10/device/wsdl", "GetUsers", request, () => new GetUsersResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns a list of registered users and their user-levels.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetUsersResponse> GetUsersAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetUsersAsync(new GetUsersRequest(), cancellationToken);
        }

        /// <summary>
        /// Creates new device users and sets their user-level. Several users with the same user-level is allowed.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateUsersResponse> CreateUsersAsync(CreateUsersRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Several users may share one user level; duplicate user names are left for the device
            // to reject.
            return InvokeAsync<CreateUsersResponse>("http://www.onvif.org/ver10/device/wsdl/CreateUsers", "http://www.onvif.org/ver10/device/wsdl", "CreateUsers", request, () => new CreateUsersResponse(), cancellationToken);
        }

        /// <summary>
        /// Creates new device users and sets their user-level. Several users with the same user-level is allowed.
        /// </summary>
        /// <param name="User">User credentials we need to create.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateUsersResponse> CreateUsersAsync(User[] User, CancellationToken cancellationToken = default(CancellationToken)) {
            return CreateUsersAsync(new CreateUsersRequest(User), cancellationToken);
        }

        /// <summary>
        /// Deletes users on the device. If one or several users to be deleted are not know by the device the device will return a not OK response and shall not delete any users (all or nothing).
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteUsersResponse> DeleteUsersAsync(DeleteUsersRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // All or nothing: if any listed user is unknown, the device deletes none of them.
            return InvokeAsync<DeleteUsersResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteUsers", "http://www.onvif.org/ver10/device/wsdl", "DeleteUsers", request, () => new DeleteUsersResponse(), cancellationToken);
        }

        /// <summary>
        /// Deletes users on the device. If one or several users to be deleted are not know by the device the device will return a not OK response and shall not delete any users (all or nothing).
        /// </summary>
        /// <param name="Username">Username of the user that will be deleted.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteUsersResponse> DeleteUsersAsync(string[] Username, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteUsersAsync(new DeleteUsersRequest(Username), cancellationToken);
        }

        /// <summary>
        /// Update the settings for one or several users on the device. For each user the username is used as key, hence it's not possible to change the username. If a username is not known by the device, the device will return a InvalidArgVal response. All users will be updated or none at all.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetUserResponse> SetUserAsync(SetUserRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Users are matched by user name, so a user name cannot be changed here; one unknown
            // name makes the whole update fail and nothing changes.
            return InvokeAsync<SetUserResponse>("http://www.onvif.org/ver10/device/wsdl/SetUser", "http://www.onvif.org/ver10/device/wsdl", "SetUser", request, () => new SetUserResponse(), cancellationToken);
        }

        /// <summary>
        /// Update the settings for one or several users on the device. For each user the username is used as key, hence it's not possible to change the username. If a username is not known by the device, the device will return a InvalidArgVal response. All users will be updated or none at all.
        /// </summary>
        /// <param name="User">User credentials we need to update.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetUserResponse> SetUserAsync(User[] User, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetUserAsync(new SetUserRequest(User), cancellationToken);
        }

        /// <summary>
        /// Returns a URL from which the WSDL and schema definitions of the device can be retrieved.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetWsdlUrlResponse> GetWsdlUrlAsync(GetWsdlUrlRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetWsdlUrlResponse>("http://www.onvif.org/ver10/device/wsdl/GetWsdlUrl", "http://www.onvif.org/ver10/device/wsdl", "GetWsdlUrl", request, () => new GetWsdlUrlResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns a URL from which the WSDL and schema definitions of the device can be retrieved.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetWsdlUrlResponse> GetWsdlUrlAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetWsdlUrlAsync(new GetWsdlUrlRequest(), cancellationToken);
        }

        /// <summary>
        /// Get the complexity options of the password.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordComplexityOptionsResponse> GetPasswordComplexityOptionsAsync(GetPasswordComplexityOptionsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetPasswordComplexityOptionsResponse>("http://www.onvif.org/ver10/device/wsdl/GetPasswordComplexityOptions", "http://www.onvif.org/ver10/device/wsdl", "GetPasswordComplexityOptions", request, () => new GetPasswordComplexityOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the complexity options of the password.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordComplexityOptionsResponse> GetPasswordComplexityOptionsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetPasswordComplexityOptionsAsync(new GetPasswordComplexityOptionsRequest(), cancellationToken);
        }

        /// <summary>
        /// Get the password complexity configuration.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordComplexityConfigurationResponse> GetPasswordComplexityConfigurationAsync(GetPasswordComplexityConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetPasswordComplexityConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetPasswordComplexityConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetPasswordComplexityConfiguration", request, () => new GetPasswordComplexityConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the password complexity configuration.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordComplexityConfigurationResponse> GetPasswordComplexityConfigurationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetPasswordComplexityConfigurationAsync(new GetPasswordComplexityConfigurationRequest(), cancellationToken);
        }

        /// <summary>
        /// Set the configuration for password complexity.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetPasswordComplexityConfigurationResponse> SetPasswordComplexityConfigurationAsync(SetPasswordComplexityConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetPasswordComplexityConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetPasswordComplexityConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetPasswordComplexityConfiguration", request, () => new SetPasswordComplexityConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Set the configuration for password complexity.
        /// </summary>
        /// <param name="MinLen">Minimum length of the password.</param>
        /// <param name="Uppercase">Minimum number of uppercase characters used in the password.</param>
        /// <param name="Number">Minimum number of numbers used in the password.</param>
        /// <param name="SpecialChars">Minimum number of special characters used in the password.</param>
        /// <param name="BlockUsernameOccurrence">If true, the password shall not contain the username.</param>
        /// <param name="PolicyConfigurationLocked">If true the PasswordComplexityOptions shall remain unchanged.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetPasswordComplexityConfigurationResponse> SetPasswordComplexityConfigurationAsync(int MinLen, int Uppercase, int Number, int SpecialChars, bool BlockUsernameOccurrence, bool PolicyConfigurationLocked, CancellationToken cancellationToken = default(CancellationToken)) {
            // The counts are minimums per character class; for example, MinLen 8 with Uppercase 1
            // and Number 1 accepts a password such as "abcdefG1".
            return SetPasswordComplexityConfigurationAsync(new SetPasswordComplexityConfigurationRequest(MinLen, Uppercase, Number, SpecialChars, BlockUsernameOccurrence, PolicyConfigurationLocked), cancellationToken);
        }

        /// <summary>
        /// Get the password history configuration.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordHistoryConfigurationResponse> GetPasswordHistoryConfigurationAsync(GetPasswordHistoryConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetPasswordHistoryConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetPasswordHistoryConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetPasswordHistoryConfiguration", request, () => new GetPasswordHistoryConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the password history configuration.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPasswordHistoryConfigurationResponse> GetPasswordHistoryConfigurationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetPasswordHistoryConfigurationAsync(new GetPasswordHistoryConfigurationRequest(), cancellationToken);
        }

        /// <summary>
        /// Set the configuration for password history.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetPasswordHistoryConfigurationResponse> SetPasswordHistoryConfigurationAsync(SetPasswordHistoryConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetPasswordHistoryConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetPasswordHistoryConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetPasswordHistoryConfiguration", request, () => new SetPasswordHistoryConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Set the configuration for password history.
        /// </summary>
        /// <param name="Enabled">Enable the password history configuration.</param>
        /// <param name="Length">Number of passwords that are remembered.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetPasswordHistoryConfigurationResponse> SetPasswordHistoryConfigurationAsync(bool Enabled, int Length, CancellationToken cancellationToken = default(CancellationToken)) {
            // Length is how many earlier passwords the device remembers when Enabled is true.
            return SetPasswordHistoryConfigurationAsync(new SetPasswordHistoryConfigurationRequest(Enabled, Length), cancellationToken);
        }

        /// <summary>
        /// Provides the options for the setting of the authentication policy provided as a range of values for each of the attributes.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAuthFailureWarningOptionsResponse> GetAuthFailureWarningOptionsAsync(GetAuthFailureWarningOptionsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetAuthFailureWarningOptionsResponse>("http://www.onvif.org/ver10/device/wsdl/GetAuthFailureWarningOptions", "http://www.onvif.org/ver10/device/wsdl", "GetAuthFailureWarningOptions", request, () => new GetAuthFailureWarningOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Provides the options for the setting of the authentication policy provided as a range of values for each of the attributes.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAuthFailureWarningOptionsResponse> GetAuthFailureWarningOptionsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetAuthFailureWarningOptionsAsync(new GetAuthFailureWarningOptionsRequest(), cancellationToken);
        }

        /// <summary>
        /// Provides the configuration of the authentication policy.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAuthFailureWarningConfigurationResponse> GetAuthFailureWarningConfigurationAsync(GetAuthFailureWarningConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetAuthFailureWarningConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetAuthFailureWarningConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetAuthFailureWarningConfiguration", request, () => new GetAuthFailureWarningConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Provides the configuration of the authentication policy.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAuthFailureWarningConfigurationResponse> GetAuthFailureWarningConfigurationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetAuthFailureWarningConfigurationAsync(new GetAuthFailureWarningConfigurationRequest(), cancellationToken);
        }

        /// <summary>
        /// Allows configuration of the authentication policy. This method is used to monitor failed authentication attempts and generate a notification when more than the configured number of authentication attempts have been made in the given interval.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetAuthFailureWarningConfigurationResponse> SetAuthFailureWarningConfigurationAsync(SetAuthFailureWarningConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetAuthFailureWarningConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetAuthFailureWarningConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetAuthFailureWarningConfiguration", request, () => new SetAuthFailureWarningConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Allows configuration of the authentication policy. This method is used to monitor failed authentication attempts and generate a notification when more than the configured number of authentication attempts have been made in the given interval.
        /// </summary>
        /// <param name="Enabled">Indicates whether or not this feature is enabled.</param>
        /// <param name="MonitorPeriod">Indicates the number of seconds between counter resets of the number of failed authentication attempts. A value of 0 indicates that the counter is never reset, resulting in the cumulative count of failed attempts being kept.</param>
        /// <param name="MaxAuthFailures">Indicates the number of allowable authentication attempts during a monitoring period before an Warning notification is generated.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetAuthFailureWarningConfigurationResponse> SetAuthFailureWarningConfigurationAsync(bool Enabled, int MonitorPeriod, int MaxAuthFailures, CancellationToken cancellationToken = default(CancellationToken)) {
            // MonitorPeriod is in seconds, and 0 means the failure counter never resets; a warning
            // is raised once the failures in one period pass MaxAuthFailures. For example, a
            // period of 60 with a limit of 5 warns on the sixth failure within a minute.
            return SetAuthFailureWarningConfigurationAsync(new SetAuthFailureWarningConfigurationRequest(Enabled, MonitorPeriod, MaxAuthFailures), cancellationToken);
        }

        /// <summary>
        /// Returns the capabilities of the device and its services, grouped by category.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCapabilitiesResponse> GetCapabilitiesAsync(GetCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetCapabilitiesResponse>("http://www.onvif.org/ver10/device/wsdl/GetCapabilities", "http://www.onvif.org/ver10/device/wsdl", "GetCapabilities", request, () => new GetCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns the capabilities of the device and its services, grouped by category.
        /// </summary>
        /// <param name="Category">Indicates the category of capabilities to retrieve.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCapabilitiesResponse> GetCapabilitiesAsync(CapabilityCategory[] Category, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetCapabilitiesAsync(new GetCapabilitiesRequest(Category), cancellationToken);
        }

        /// <summary>
        ///  This operation gets the host name from a device. The host name may be either a DNS name that can be queried from its DNS server or an IPv4 or IPv6 address. For more details see the Network Interface Configuration Service.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetHostnameResponse> GetHostnameAsync(GetHostnameRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetHostnameResponse>("http://www.onvif.org/ver10/device/wsdl/GetHostname", "http://www.onvif.org/ver10/device/wsdl", "GetHostname", request, () => new GetHostnameResponse(), cancellationToken);
        }

        /// <summary>
        ///  This operation gets the host name from a device. The host name may be either a DNS name that can be queried from its DNS server or an IPv4 or IPv6 address. For more details see the Network Interface Configuration Service.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetHostnameResponse> GetHostnameAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetHostnameAsync(new GetHostnameRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the host name. If the device supports either notification (SystemConfig.notify) or “get system log information” functionality (SystemLogging.GetSystemLog ), then a SystemConfig.hostnameFromDHCP notify message shall precede any log entry indicating an event related to the change in hostname.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHostnameResponse> SetHostnameAsync(SetHostnameRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Changing the host name can change how the device is found by name, but the endpoint
            // this client uses stays the same.
            return InvokeAsync<SetHostnameResponse>("http://www.onvif.org/ver10/device/wsdl/SetHostname", "http://www.onvif.org/ver10/device/wsdl", "SetHostname", request, () => new SetHostnameResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the host name. If the device supports either notification (SystemConfig.notify) or “get system log information” functionality (SystemLogging.GetSystemLog ), then a SystemConfig.hostnameFromDHCP notify message shall precede any log entry indicating an event related to the change in hostname.
        /// </summary>
        /// <param name="Name">Host name.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHostnameResponse> SetHostnameAsync(string Name, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetHostnameAsync(new SetHostnameRequest(Name), cancellationToken);
        }

        /// <summary>
        /// This operation controls whether the host name shall be retrieved from a DHCP server. If the device supports either notification (SystemConfig.notify) or "get system log information" functionality (SystemLogging.GetSystemLog), a SystemConfig.hostnameFromDHCP notify message shall be sent as a separate event.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHostnameFromDHCPResponse> SetHostnameFromDHCPAsync(SetHostnameFromDHCPRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetHostnameFromDHCPResponse>("http://www.onvif.org/ver10/device/wsdl/SetHostnameFromDHCP", "http://www.onvif.org/ver10/device/wsdl", "SetHostnameFromDHCP", request, () => new SetHostnameFromDHCPResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation controls whether the host name shall be retrieved from a DHCP server. If the device supports either notification (SystemConfig.notify) or "get system log information" functionality (SystemLogging.GetSystemLog), a SystemConfig.hostnameFromDHCP notify message shall be sent as a separate event.
        /// </summary>
        /// <param name="FromDHCP">true if the hostname shall be retrieved from DHCP server.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHostnameFromDHCPResponse> SetHostnameFromDHCPAsync(bool FromDHCP, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetHostnameFromDHCPAsync(new SetHostnameFromDHCPRequest(FromDHCP), cancellationToken);
        }

        /// <summary>
        /// This operation gets the DNS Configuration from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDNSResponse> GetDNSAsync(GetDNSRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDNSResponse>("http://www.onvif.org/ver10/device/wsdl/GetDNS", "http://www.onvif.org/ver10/device/wsdl", "GetDNS", request, () => new GetDNSResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation gets the DNS Configuration from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDNSResponse> GetDNSAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDNSAsync(new GetDNSRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation sets DNS settings on a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDNSResponse> SetDNSAsync(SetDNSRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetDNSResponse>("http://www.onvif.org/ver10/device/wsdl/SetDNS", "http://www.onvif.org/ver10/device/wsdl", "SetDNS", request, () => new SetDNSResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets DNS settings on a device.
        /// </summary>
        /// <param name="FromDHCP">Indicates if DNS address is obtained from DHCP or not. If 'FromDHCP' is set false then user can set DNS address manually with 'DNSManual' field. If 'FromDHCP' is set to true then user will get DNS address from DHCP server.</param>
        /// <param name="SearchDomain">Search domain.</param>
        /// <param name="DNSManual">Manually entered DNS configuration.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDNSResponse> SetDNSAsync(bool FromDHCP, string[] SearchDomain, OnvifIPAddress[] DNSManual, CancellationToken cancellationToken = default(CancellationToken)) {
            // When FromDHCP is true the device takes DNS servers from DHCP and DNSManual is not
            // used for addressing.
            return SetDNSAsync(new SetDNSRequest(FromDHCP, SearchDomain, DNSManual), cancellationToken);
        }

        /// <summary>
        /// This operation gets the NTP settings from a device. If the device supports NTP, it shall be possible to get the NTP server information.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNTPResponse> GetNTPAsync(GetNTPRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetNTPResponse>("http://www.onvif.org/ver10/device/wsdl/GetNTP", "http://www.onvif.org/ver10/device/wsdl", "GetNTP", request, () => new GetNTPResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation gets the NTP settings from a device. If the device supports NTP, it shall be possible to get the NTP server information.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNTPResponse> GetNTPAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetNTPAsync(new GetNTPRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the NTP settings on a device. If the device supports NTP, it shall be possible to set NTP server information.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNTPResponse> SetNTPAsync(SetNTPRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetNTPResponse>("http://www.onvif.org/ver10/device/wsdl/SetNTP", "http://www.onvif.org/ver10/device/wsdl", "SetNTP", request, () => new SetNTPResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the NTP settings on a device. If the device supports NTP, it shall be possible to set NTP server information.
        /// </summary>
        /// <param name="FromDHCP">Indicates if NTP server information is obtained using DHCP or not. If 'FromDHCP' is false the NTP server information is set manually via 'NTPManual'. If 'FromDHCP' is true the NTP server information (LinkLocal, IPv4 and IPv6) address is obtained from DHCP.</param>
        /// <param name="NTPManual">Manually entered NTP server address. Used when 'FromDHCP' is set false.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNTPResponse> SetNTPAsync(bool FromDHCP, NetworkHost[] NTPManual, CancellationToken cancellationToken = default(CancellationToken)) {
            // NTPManual is used only when FromDHCP is false.
            return SetNTPAsync(new SetNTPRequest(FromDHCP, NTPManual), cancellationToken);
        }

        /// <summary>
        /// Gets the dynamic DNS settings of a device. If the device supports configurable dynamic DNS, the device shall provide access to the setting operation without regard to whether dynamic DNS is active.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDynamicDNSResponse> GetDynamicDNSAsync(GetDynamicDNSRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDynamicDNSResponse>("http://www.onvif.org/ver10/device/wsdl/GetDynamicDNS", "http://www.onvif.org/ver10/device/wsdl", "GetDynamicDNS", request, () => new GetDynamicDNSResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the dynamic DNS settings of a device. If the device supports configurable dynamic DNS, the device shall provide access to the setting operation without regard to whether dynamic DNS is active.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDynamicDNSResponse> GetDynamicDNSAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDynamicDNSAsync(new GetDynamicDNSRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets the dynamic DNS settings of a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDynamicDNSResponse> SetDynamicDNSAsync(SetDynamicDNSRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetDynamicDNSResponse>("http://www.onvif.org/ver10/device/wsdl/SetDynamicDNS", "http://www.onvif.org/ver10/device/wsdl", "SetDynamicDNS", request, () => new SetDynamicDNSResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets the dynamic DNS settings of a device.
        /// </summary>
        /// <param name="Type">Dynamic DNS type.</param>
        /// <param name="Name">Dynamic DNS name.</param>
        /// <param name="TTL">Time to Live.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDynamicDNSResponse> SetDynamicDNSAsync(DynamicDNSType Type, string Name, string TTL, CancellationToken cancellationToken = default(CancellationToken)) {
            // TTL is passed as a string, unchanged, to the request object.
            return SetDynamicDNSAsync(new SetDynamicDNSRequest(Type, Name, TTL), cancellationToken);
        }

        /// <summary>
        /// Gets the configured network interfaces from a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetNetworkInterfacesResponse>("http://www.onvif.org/ver10/device/wsdl/GetNetworkInterfaces", "http://www.onvif.org/ver10/device/wsdl", "GetNetworkInterfaces", request, () => new GetNetworkInterfacesResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the configured network interfaces from a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetNetworkInterfacesAsync(new GetNetworkInterfacesRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation configures the network interface of a device. It is possible to enable/disable an interface or change its configuration. See the device service specification for details on changing the active network interface
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkInterfacesResponse> SetNetworkInterfacesAsync(SetNetworkInterfacesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Changing the interface that carries this connection can cut the client off mid-call
            // or afterwards.
            return InvokeAsync<SetNetworkInterfacesResponse>("http://www.onvif.org/ver10/device/wsdl/SetNetworkInterfaces", "http://www.onvif.org/ver10/device/wsdl", "SetNetworkInterfaces", request, () => new SetNetworkInterfacesResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation configures the network interface of a device. It is possible to enable/disable an interface or change its configuration. See the device service specification for details on changing the active network interface
        /// </summary>
        /// <param name="InterfaceToken">Network interface token.</param>
        /// <param name="NetworkInterface">Network interface configuration.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkInterfacesResponse> SetNetworkInterfacesAsync(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetNetworkInterfacesAsync(new SetNetworkInterfacesRequest(InterfaceToken, NetworkInterface), cancellationToken);
        }

        /// <summary>
        /// Gets defined network protocols from a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetNetworkProtocolsResponse>("http://www.onvif.org/ver10/device/wsdl/GetNetworkProtocols", "http://www.onvif.org/ver10/device/wsdl", "GetNetworkProtocols", request, () => new GetNetworkProtocolsResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets defined network protocols from a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetNetworkProtocolsAsync(new GetNetworkProtocolsRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation configures defined network protocols on a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(SetNetworkProtocolsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetNetworkProtocolsResponse>("http://www.onvif.org/ver10/device/wsdl/SetNetworkProtocols", "http://www.onvif.org/ver10/device/wsdl", "SetNetworkProtocols", request, () => new SetNetworkProtocolsResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation configures defined network protocols on a device.
        /// </summary>
        /// <param name="NetworkProtocols">Defined network protocols.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(NetworkProtocol[] NetworkProtocols, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetNetworkProtocolsAsync(new SetNetworkProtocolsRequest(NetworkProtocols), cancellationToken);
        }

        /// <summary>
        /// Gets Default Gateway address as IPv4/IPv6 address from a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkDefaultGatewayResponse> GetNetworkDefaultGatewayAsync(GetNetworkDefaultGatewayRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetNetworkDefaultGatewayResponse>("http://www.onvif.org/ver10/device/wsdl/GetNetworkDefaultGateway", "http://www.onvif.org/ver10/device/wsdl", "GetNetworkDefaultGateway", request, () => new GetNetworkDefaultGatewayResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets Default Gateway address as IPv4/IPv6 address from a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetNetworkDefaultGatewayResponse> GetNetworkDefaultGatewayAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetNetworkDefaultGatewayAsync(new GetNetworkDefaultGatewayRequest(), cancellationToken);
        }

        /// <summary>
        /// Sets Default Gateway address as IPv4/IPv6 address on a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(SetNetworkDefaultGatewayRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetNetworkDefaultGatewayResponse>("http://www.onvif.org/ver10/device/wsdl/SetNetworkDefaultGateway", "http://www.onvif.org/ver10/device/wsdl", "SetNetworkDefaultGateway", request, () => new SetNetworkDefaultGatewayResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets Default Gateway address as IPv4/IPv6 address on a device.
        /// </summary>
        /// <param name="IPv4Address">IPv4 address.</param>
        /// <param name="IPv6Address">IPv6 address.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(string[] IPv4Address, string[] IPv6Address, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetNetworkDefaultGatewayAsync(new SetNetworkDefaultGatewayRequest(IPv4Address, IPv6Address), cancellationToken);
        }

        /// <summary>
        /// Gets the zero-configuration from a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetZeroConfigurationResponse> GetZeroConfigurationAsync(GetZeroConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetZeroConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetZeroConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetZeroConfiguration", request, () => new GetZeroConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the zero-configuration from a device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetZeroConfigurationResponse> GetZeroConfigurationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetZeroConfigurationAsync(new GetZeroConfigurationRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation configures IPv4 zero-configuration.  Note the link local IPv4 address is retrieved with the GetNetworkInterfaces command.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetZeroConfigurationResponse> SetZeroConfigurationAsync(SetZeroConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetZeroConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetZeroConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetZeroConfiguration", request, () => new SetZeroConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation configures IPv4 zero-configuration.  Note the link local IPv4 address is retrieved with the GetNetworkInterfaces command.
        /// </summary>
        /// <param name="InterfaceToken">Network interface token.</param>
        /// <param name="Enabled">Specifies if Zeroconfig is enabled or not for the corresponding network interface.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetZeroConfigurationResponse> SetZeroConfigurationAsync(string InterfaceToken, bool Enabled, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetZeroConfigurationAsync(new SetZeroConfigurationRequest(InterfaceToken, Enabled), cancellationToken);
        }

        /// <summary>
        /// This operation gets the IP address filtering settings from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetIPAddressFilterResponse> GetIPAddressFilterAsync(GetIPAddressFilterRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetIPAddressFilterResponse>("http://www.onvif.org/ver10/device/wsdl/GetIPAddressFilter", "http://www.onvif.org/ver10/device/wsdl", "GetIPAddressFilter", request, () => new GetIPAddressFilterResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation gets the IP address filtering settings from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetIPAddressFilterResponse> GetIPAddressFilterAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetIPAddressFilterAsync(new GetIPAddressFilterRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the IP address filtering settings on the device. If one or several addresses exist, they will all be replaced by the ones in the SetIPAddressFilter command. Adding a set of addresses can be done with the AddIPAddressFilter command, and removing a set of addresses can be done with the RemoveIPAddressFilter command.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetIPAddressFilterResponse> SetIPAddressFilterAsync(SetIPAddressFilterRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Set replaces the whole address list; Add and Remove change only the given entries.
            return InvokeAsync<SetIPAddressFilterResponse>("http://www.onvif.org/ver10/device/wsdl/SetIPAddressFilter", "http://www.onvif.org/ver10/device/wsdl", "SetIPAddressFilter", request, () => new SetIPAddressFilterResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the IP address filtering settings on the device. If one or several addresses exist, they will all be replaced by the ones in the SetIPAddressFilter command. Adding a set of addresses can be done with the AddIPAddressFilter command, and removing a set of addresses can be done with the RemoveIPAddressFilter command.
        /// </summary>
        /// <param name="IPAddressFilter">IP address filter configuration.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetIPAddressFilterResponse> SetIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetIPAddressFilterAsync(new SetIPAddressFilterRequest(IPAddressFilter), cancellationToken);
        }

        /// <summary>
        /// This operation adds addresses to the IP address filter on the device.
        /// The DeviceIO service may send a notification when the IP filter changes (see DeviceIO).
        /// If the device supports notification, it shall send a notification of a change of the IP filter
        /// configuration using the <tns:topic>tns1:Configuration/tnsonvif:IPAddressFilter/IPAddFilter</tns:topic>
        /// event. The event shall include the address is added to the filter.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<AddIPAddressFilterResponse> AddIPAddressFilterAsync(AddIPAddressFilterRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<AddIPAddressFilterResponse>("http://www.onvif.org/ver10/device/wsdl/AddIPAddressFilter", "http://www.onvif.org/ver10/device/wsdl", "AddIPAddressFilter", request, () => new AddIPAddressFilterResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation adds addresses to the IP address filter on the device.
        /// The DeviceIO service may send a notification when the IP filter changes (see DeviceIO).
        /// If the device supports notification, it shall send a notification of a change of the IP filter
        /// configuration using the <tns:topic>tns1:Configuration/tnsonvif:IPAddressFilter/IPAddFilter</tns:topic>
        /// event. The event shall include the address is added to the filter.
        /// </summary>
        /// <param name="IPAddressFilter">Configuration of one IP address filter.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<AddIPAddressFilterResponse> AddIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default(CancellationToken)) {
            return AddIPAddressFilterAsync(new AddIPAddressFilterRequest(IPAddressFilter), cancellationToken);
        }

        /// <summary>
        /// This operation deletes an IP address from the IP address filter on the device.
        /// The DeviceIO service may send a notification when the IP filter changes (see DeviceIO).
        /// If the device supports notification, it shall send a notification of a change of the IP filter
        /// configuration using the <tns:topic>tns1:Configuration/tnsonvif:IPAddressFilter/IPRemoveFilter</tns:topic>
        /// event. The event shall include the address is deleted from the filter.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RemoveIPAddressFilterResponse> RemoveIPAddressFilterAsync(RemoveIPAddressFilterRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<RemoveIPAddressFilterResponse>("http://www.onvif.org/ver10/device/wsdl/RemoveIPAddressFilter", "http://www.onvif.org/ver10/device/wsdl", "RemoveIPAddressFilter", request, () => new RemoveIPAddressFilterResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation deletes an IP address from the IP address filter on the device.
        /// The DeviceIO service may send a notification when the IP filter changes (see DeviceIO).
        /// If the device supports notification, it shall send a notification of a change of the IP filter
        /// configuration using the <tns:topic>tns1:Configuration/tnsonvif:IPAddressFilter/IPRemoveFilter</tns:topic>
        /// event. The event shall include the address is deleted from the filter.
        /// </summary>
        /// <param name="IPAddressFilter">Configuration of one IP address filter.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<RemoveIPAddressFilterResponse> RemoveIPAddressFilterAsync(IPAddressFilter IPAddressFilter, CancellationToken cancellationToken = default(CancellationToken)) {
            return RemoveIPAddressFilterAsync(new RemoveIPAddressFilterRequest(IPAddressFilter), cancellationToken);
        }

        /// <summary>
        /// The GetAccessPolicy command fetches the local policy. This method is mandated if the device exposes a
        /// digest:DigestAuthentication capability (see ONVIF Security Configuration).
        /// The PolicyFile attachment contains an access policy file conforming to the 1.0 specification.
        /// An example of an access policy file is available (Access Policy Example).
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAccessPolicyResponse> GetAccessPolicyAsync(GetAccessPolicyRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetAccessPolicyResponse>("http://www.onvif.org/ver10/device/wsdl/GetAccessPolicy", "http://www.onvif.org/ver10/device/wsdl", "GetAccessPolicy", request, () => new GetAccessPolicyResponse(), cancellationToken);
        }

        /// <summary>
        /// The GetAccessPolicy command fetches the local policy. This method is mandated if the device exposes a
        /// digest:DigestAuthentication capability (see ONVIF Security Configuration).
        /// The PolicyFile attachment contains an access policy file conforming to the 1.0 specification.
        /// An example of an access policy file is available (Access Policy Example).
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetAccessPolicyResponse> GetAccessPolicyAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetAccessPolicyAsync(new GetAccessPolicyRequest(), cancellationToken);
        }

        /// <summary>
        /// This method replaces the current access policy file on the device with the new file being uploaded.
        /// Requires WS-Security UsernameToken authentication. The PolicyFile attachment contains
        /// an access policy file conforming to the 1.0 specification. An example of an access
        /// policy file is available (Access Policy Example).
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetAccessPolicyResponse> SetAccessPolicyAsync(SetAccessPolicyRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Replacing the access policy can lock out the account used by this client.
            return InvokeAsync<SetAccessPolicyResponse>("http://www.onvif.org/ver10/device/wsdl/SetAccessPolicy", "http://www.onvif.org/ver10/device/wsdl", "SetAccessPolicy", request, () => new SetAccessPolicyResponse(), cancellationToken);
        }

        /// <summary>
        /// This method replaces the current access policy file on the device with the new file being uploaded.
        /// Requires WS-Security UsernameToken authentication. The PolicyFile attachment contains
        /// an access policy file conforming to the 1.0 specification. An example of an access
        /// policy file is available (Access Policy Example).
        /// </summary>
        /// <param name="PolicyFile">Access policy file data.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetAccessPolicyResponse> SetAccessPolicyAsync(BinaryData PolicyFile, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetAccessPolicyAsync(new SetAccessPolicyRequest(PolicyFile), cancellationToken);
        }

        /// <summary>
        /// This operation gets a list of relay outputs from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetRelayOutputsResponse>("http://www.onvif.org/ver10/device/wsdl/GetRelayOutputs", "http://www.onvif.org/ver10/device/wsdl", "GetRelayOutputs", request, () => new GetRelayOutputsResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation gets a list of relay outputs from the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetRelayOutputsAsync(new GetRelayOutputsRequest(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the physical settings of a relay output.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(SetRelayOutputSettingsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetRelayOutputSettingsResponse>("http://www.onvif.org/ver10/device/wsdl/SetRelayOutputSettings", "http://www.onvif.org/ver10/device/wsdl", "SetRelayOutputSettings", request, () => new SetRelayOutputSettingsResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets the physical settings of a relay output.
        /// </summary>
        /// <param name="RelayOutputToken">Token of the relay.</param>
        /// <param name="Properties">Output settings to set.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(string RelayOutputToken, RelayOutputSettings Properties, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetRelayOutputSettingsAsync(new SetRelayOutputSettingsRequest(RelayOutputToken, Properties), cancellationToken);
        }

        /// <summary>
        /// This operation sets a relay output state (active/inactive) to triggered or resets it. The behaviour of the relay is
        /// determined by its settings, so the command has no effect if the mode is set to monostable.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(SetRelayOutputStateRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // A relay set to monostable mode ignores this command.
            return InvokeAsync<SetRelayOutputStateResponse>("http://www.onvif.org/ver10/device/wsdl/SetRelayOutputState", "http://www.onvif.org/ver10/device/wsdl", "SetRelayOutputState", request, () => new SetRelayOutputStateResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sets a relay output state (active/inactive) to triggered or resets it. The behaviour of the relay is
        /// determined by its settings, so the command has no effect if the mode is set to monostable.
        /// </summary>
        /// <param name="RelayOutputToken">Token of the relay.</param>
        /// <param name="LogicalState">Logical State.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetRelayOutputStateAsync(new SetRelayOutputStateRequest(RelayOutputToken, LogicalState), cancellationToken);
        }

        /// <summary>
        /// This operation sends auxiliary commands to a device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(SendAuxiliaryCommandRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SendAuxiliaryCommandResponse>("http://www.onvif.org/ver10/device/wsdl/SendAuxiliaryCommand", "http://www.onvif.org/ver10/device/wsdl", "SendAuxiliaryCommand", request, () => new SendAuxiliaryCommandResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation sends auxiliary commands to a device.
        /// </summary>
        /// <param name="AuxiliaryCommand">Auxiliary command to send.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(string AuxiliaryCommand, CancellationToken cancellationToken = default(CancellationToken)) {
            return SendAuxiliaryCommandAsync(new SendAuxiliaryCommandRequest(AuxiliaryCommand), cancellationToken);
        }

        /// <summary>
        /// Get the overall IEEE 802.11 capabilities from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(GetDot11CapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDot11CapabilitiesResponse>("http://www.onvif.org/ver10/device/wsdl/GetDot11Capabilities", "http://www.onvif.org/ver10/device/wsdl", "GetDot11Capabilities", request, () => new GetDot11CapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// Get the overall IEEE 802.11 capabilities from the device.
        /// </summary>
        /// <param name="Any">Additional capabilities.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(XmlElement[] Any, CancellationToken cancellationToken = default(CancellationToken)) {
            // The array holds raw extension elements and is sent as given.
            return GetDot11CapabilitiesAsync(new GetDot11CapabilitiesRequest(Any), cancellationToken);
        }

        /// <summary>
        /// Gets the IEEE 802.11 status from the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot11StatusResponse> GetDot11StatusAsync(GetDot11StatusRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDot11StatusResponse>("http://www.onvif.org/ver10/device/wsdl/GetDot11Status", "http://www.onvif.org/ver10/device/wsdl", "GetDot11Status", request, () => new GetDot11StatusResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the IEEE 802.11 status from the device.
        /// </summary>
        /// <param name="InterfaceToken">the network interface token.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot11StatusResponse> GetDot11StatusAsync(string InterfaceToken, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDot11StatusAsync(new GetDot11StatusRequest(InterfaceToken), cancellationToken);
        }

        /// <summary>
        /// Scan and return the BSSs detected by the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<ScanAvailableDot11NetworksResponse>("http://www.onvif.org/ver10/device/wsdl/ScanAvailableDot11Networks", "http://www.onvif.org/ver10/device/wsdl", "ScanAvailableDot11Networks", request, () => new ScanAvailableDot11NetworksResponse(), cancellationToken);
        }

        /// <summary>
        /// Scan and return the BSSs detected by the device.
        /// </summary>
        /// <param name="InterfaceToken">The network interface token.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(string InterfaceToken, CancellationToken cancellationToken = default(CancellationToken)) {
            return ScanAvailableDot11NetworksAsync(new ScanAvailableDot11NetworksRequest(InterfaceToken), cancellationToken);
        }

        /// <summary>
        /// Gets the system URIs from the device. The service returns URIs following the RFC 2396 format, i.e. UriScheme://UriHost/UriPath, where UriHost can be an IP address. Service clients shall follow RFC 2396 as necessary to separate equipment identification from resource naming.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemUrisResponse> GetSystemUrisAsync(GetSystemUrisRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetSystemUrisResponse>("http://www.onvif.org/ver10/device/wsdl/GetSystemUris", "http://www.onvif.org/ver10/device/wsdl", "GetSystemUris", request, () => new GetSystemUrisResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets the system URIs from the device. The service returns URIs following the RFC 2396 format, i.e. UriScheme://UriHost/UriPath, where UriHost can be an IP address. Service clients shall follow RFC 2396 as necessary to separate equipment identification from resource naming.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetSystemUrisResponse> GetSystemUrisAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetSystemUrisAsync(new GetSystemUrisRequest(), cancellationToken);
        }

        /// <summary>
        /// Starts firmware upgrade procedure.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<StartFirmwareUpgradeResponse>("http://www.onvif.org/ver10/device/wsdl/StartFirmwareUpgrade", "http://www.onvif.org/ver10/device/wsdl", "StartFirmwareUpgrade", request, () => new StartFirmwareUpgradeResponse(), cancellationToken);
        }

        /// <summary>
        /// Starts firmware upgrade procedure.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return StartFirmwareUpgradeAsync(new StartFirmwareUpgradeRequest(), cancellationToken);
        }

        /// <summary>
        /// Requests a firmware upgrade of the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<UpgradeFirmwareResponse> UpgradeFirmwareAsync(UpgradeFirmwareRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<UpgradeFirmwareResponse>("http://www.onvif.org/ver10/device/wsdl/UpgradeFirmware", "http://www.onvif.org/ver10/device/wsdl", "UpgradeFirmware", request, () => new UpgradeFirmwareResponse(), cancellationToken);
        }

        /// <summary>
        /// Requests a firmware upgrade of the device.
        /// </summary>
        /// <param name="Version">The firmware version.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<UpgradeFirmwareResponse> UpgradeFirmwareAsync(string Version, CancellationToken cancellationToken = default(CancellationToken)) {
            return UpgradeFirmwareAsync(new UpgradeFirmwareRequest(Version), cancellationToken);
        }

        /// <summary>
        /// Starts a system restore from backed up configuration data.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<StartSystemRestoreResponse> StartSystemRestoreAsync(StartSystemRestoreRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<StartSystemRestoreResponse>("http://www.onvif.org/ver10/device/wsdl/StartSystemRestore", "http://www.onvif.org/ver10/device/wsdl", "StartSystemRestore", request, () => new StartSystemRestoreResponse(), cancellationToken);
        }

        /// <summary>
        /// Starts a system restore from backed up configuration data.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<StartSystemRestoreResponse> StartSystemRestoreAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return StartSystemRestoreAsync(new StartSystemRestoreRequest(), cancellationToken);
        }

        /// <summary>
        /// Lists all configured storage locations.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetStorageConfigurationsResponse> GetStorageConfigurationsAsync(GetStorageConfigurationsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetStorageConfigurationsResponse>("http://www.onvif.org/ver10/device/wsdl/GetStorageConfigurations", "http://www.onvif.org/ver10/device/wsdl", "GetStorageConfigurations", request, () => new GetStorageConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Lists all configured storage locations.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetStorageConfigurationsResponse> GetStorageConfigurationsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetStorageConfigurationsAsync(new GetStorageConfigurationsRequest(), cancellationToken);
        }

        /// <summary>
        /// Creates a new storage configuration.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateStorageConfigurationResponse> CreateStorageConfigurationAsync(CreateStorageConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<CreateStorageConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/CreateStorageConfiguration", "http://www.onvif.org/ver10/device/wsdl", "CreateStorageConfiguration", request, () => new CreateStorageConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Creates a new storage configuration.
        /// </summary>
        /// <param name="StorageConfiguration">Name and parameters of a new storage configuration</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateStorageConfigurationResponse> CreateStorageConfigurationAsync(StorageConfigurationData StorageConfiguration, CancellationToken cancellationToken = default(CancellationToken)) {
            return CreateStorageConfigurationAsync(new CreateStorageConfigurationRequest(StorageConfiguration), cancellationToken);
        }

        /// <summary>
        /// Returns a single storage configuration specified by storage configuration's token.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetStorageConfigurationResponse> GetStorageConfigurationAsync(GetStorageConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetStorageConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetStorageConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetStorageConfiguration", request, () => new GetStorageConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Returns a single storage configuration specified by storage configuration's token.
        /// </summary>
        /// <param name="Token">Storage configuration's store token.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetStorageConfigurationResponse> GetStorageConfigurationAsync(string Token, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetStorageConfigurationAsync(new GetStorageConfigurationRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Sets parameters of the existing storage configuration.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetStorageConfigurationResponse> SetStorageConfigurationAsync(SetStorageConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetStorageConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetStorageConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetStorageConfiguration", request, () => new SetStorageConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets parameters of the existing storage configuration.
        /// </summary>
        /// <param name="StorageConfiguration">Updated storage configuration.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetStorageConfigurationResponse> SetStorageConfigurationAsync(StorageConfiguration StorageConfiguration, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetStorageConfigurationAsync(new SetStorageConfigurationRequest(StorageConfiguration), cancellationToken);
        }

        /// <summary>
        /// Deletes an existing storage configuration.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteStorageConfigurationResponse> DeleteStorageConfigurationAsync(DeleteStorageConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<DeleteStorageConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteStorageConfiguration", "http://www.onvif.org/ver10/device/wsdl", "DeleteStorageConfiguration", request, () => new DeleteStorageConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Deletes an existing storage configuration.
        /// </summary>
        /// <param name="Token">Storage configuration's store token.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteStorageConfigurationResponse> DeleteStorageConfigurationAsync(string Token, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteStorageConfigurationAsync(new DeleteStorageConfigurationRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Lists locations and accuracy.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetGeoLocationResponse> GetGeoLocationAsync(GetGeoLocationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetGeoLocationResponse>("http://www.onvif.org/ver10/device/wsdl/GetGeoLocation", "http://www.onvif.org/ver10/device/wsdl", "GetGeoLocation", request, () => new GetGeoLocationResponse(), cancellationToken);
        }

        /// <summary>
        /// Lists locations and accuracy.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetGeoLocationResponse> GetGeoLocationAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetGeoLocationAsync(new GetGeoLocationRequest(), cancellationToken);
        }

        /// <summary>
        /// Add geo locations information
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetGeoLocationResponse> SetGeoLocationAsync(SetGeoLocationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetGeoLocationResponse>("http://www.onvif.org/ver10/device/wsdl/SetGeoLocation", "http://www.onvif.org/ver10/device/wsdl", "SetGeoLocation", request, () => new SetGeoLocationResponse(), cancellationToken);
        }

        /// <summary>
        /// Add geo locations information
        /// </summary>
        /// <param name="Location">Geo location(s) to add.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetGeoLocationResponse> SetGeoLocationAsync(LocationEntity[] Location, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetGeoLocationAsync(new SetGeoLocationRequest(Location), cancellationToken);
        }

        /// <summary>
        /// Delete geo location parameter
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteGeoLocationResponse> DeleteGeoLocationAsync(DeleteGeoLocationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<DeleteGeoLocationResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteGeoLocation", "http://www.onvif.org/ver10/device/wsdl", "DeleteGeoLocation", request, () => new DeleteGeoLocationResponse(), cancellationToken);
        }

        /// <summary>
        /// Delete geo location parameter
        /// </summary>
        /// <param name="Location">Geo location(s) to delete.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteGeoLocationResponse> DeleteGeoLocationAsync(LocationEntity[] Location, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteGeoLocationAsync(new DeleteGeoLocationRequest(Location), cancellationToken);
        }

        /// <summary>
        /// Sets the hashing algorithm(s) used for stored passwords.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHashingAlgorithmResponse> SetHashingAlgorithmAsync(SetHashingAlgorithmRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetHashingAlgorithmResponse>("http://www.onvif.org/ver10/device/wsdl/SetHashingAlgorithm", "http://www.onvif.org/ver10/device/wsdl", "SetHashingAlgorithm", request, () => new SetHashingAlgorithmResponse(), cancellationToken);
        }

        /// <summary>
        /// Sets the hashing algorithm(s) used for stored passwords.
        /// </summary>
        /// <param name="Algorithm">Hashing algorithm(s) to use.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetHashingAlgorithmResponse> SetHashingAlgorithmAsync(string[] Algorithm, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetHashingAlgorithmAsync(new SetHashingAlgorithmRequest(Algorithm), cancellationToken);
        }

        /// <summary>
        /// Method to create a certificate data structure from the corresponding parameters.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateCertificateResponse> CreateCertificateAsync(CreateCertificateRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // This only creates the certificate record on the device; a certificate must exist
            // before LoadCertificates can upload it.
            return InvokeAsync<CreateCertificateResponse>("http://www.onvif.org/ver10/device/wsdl/CreateCertificate", "http://www.onvif.org/ver10/device/wsdl", "CreateCertificate", request, () => new CreateCertificateResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to create a certificate data structure from the corresponding parameters.
        /// </summary>
        /// <param name="CertificateID">Provides the id of the certificate.</param>
        /// <param name="Subject">Identifies the subject in the certificate.</param>
        /// <param name="ValidNotBefore">Identifies the start date of the validity period of the certificate.</param>
        /// <param name="ValidNotAfter">Identifies the finish date of the validity period of the certificate.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateCertificateResponse> CreateCertificateAsync(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter, CancellationToken cancellationToken = default(CancellationToken)) {
            return CreateCertificateAsync(new CreateCertificateRequest(CertificateID, Subject, ValidNotBefore, ValidNotAfter), cancellationToken);
        }

        /// <summary>
        /// Gets all the device certificates (including the chains) identified by its Id owned by the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificatesResponse> GetCertificatesAsync(GetCertificatesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetCertificatesResponse>("http://www.onvif.org/ver10/device/wsdl/GetCertificates", "http://www.onvif.org/ver10/device/wsdl", "GetCertificates", request, () => new GetCertificatesResponse(), cancellationToken);
        }

        /// <summary>
        /// Gets all the device certificates (including the chains) identified by its Id owned by the device.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificatesResponse> GetCertificatesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetCertificatesAsync(new GetCertificatesRequest(), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve all the certificates' Ids present in the device and its statuses.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(GetCertificatesStatusRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetCertificatesStatusResponse>("http://www.onvif.org/ver10/device/wsdl/GetCertificatesStatus", "http://www.onvif.org/ver10/device/wsdl", "GetCertificatesStatus", request, () => new GetCertificatesStatusResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve all the certificates' Ids present in the device and its statuses.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetCertificatesStatusAsync(new GetCertificatesStatusRequest(), cancellationToken);
        }

        /// <summary>
        /// Method to mark a set of certificates as enabled or not to be used for a device supported functionality.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(SetCertificatesStatusRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetCertificatesStatusResponse>("http://www.onvif.org/ver10/device/wsdl/SetCertificatesStatus", "http://www.onvif.org/ver10/device/wsdl", "SetCertificatesStatus", request, () => new SetCertificatesStatusResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to mark a set of certificates as enabled or not to be used for a device supported functionality.
        /// </summary>
        /// <param name="CertificateStatus">A set of certificates to update.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(CertificateStatus[] CertificateStatus, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetCertificatesStatusAsync(new SetCertificatesStatusRequest(CertificateStatus), cancellationToken);
        }

        /// <summary>
        /// Method to delete a set of certificates identified by its IDs from the device.
        /// If a certificate has an associated key, this is removed as well.
        /// If any of these certificates is currently assigned to a certificate path, this association is removed as well.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteCertificatesResponse> DeleteCertificatesAsync(DeleteCertificatesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Deleting a certificate also removes its key and any certificate-path assignment.
            return InvokeAsync<DeleteCertificatesResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteCertificates", "http://www.onvif.org/ver10/device/wsdl", "DeleteCertificates", request, () => new DeleteCertificatesResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to delete a set of certificates identified by its IDs from the device.
        /// If a certificate has an associated key, this is removed as well.
        /// If any of these certificates is currently assigned to a certificate path, this association is removed as well.
        /// </summary>
        /// <param name="CertificateID">Set of id of the certificate to be deleted.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteCertificatesResponse> DeleteCertificatesAsync(string[] CertificateID, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteCertificatesAsync(new DeleteCertificatesRequest(CertificateID), cancellationToken);
        }

        /// <summary>
        /// Method to gets a PKCS#10 request for the corresponding certificate.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(GetPkcs10RequestRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetPkcs10RequestResponse>("http://www.onvif.org/ver10/device/wsdl/GetPkcs10Request", "http://www.onvif.org/ver10/device/wsdl", "GetPkcs10Request", request, () => new GetPkcs10RequestResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to gets a PKCS#10 request for the corresponding certificate.
        /// </summary>
        /// <param name="CertificateID">Provides the id of the certificate to be used for the PKCS#10 request.</param>
        /// <param name="Subject">Entity identified by the public key of the certificate.</param>
        /// <param name="Attributes">Optional parameter. A set of CSR attributes may be included.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(string CertificateID, string Subject, BinaryData Attributes, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetPkcs10RequestAsync(new GetPkcs10RequestRequest(CertificateID, Subject, Attributes), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of certificates to the device. Before loading a certificate to the device, the certificate must be generated first, using the method CreateCertificate. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates that will be stored in the device. If any of the certificates identified already exists, and the upload is successful, the information will be completely overwritten.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCertificatesResponse> LoadCertificatesAsync(LoadCertificatesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Existing certificates with the same ID are overwritten completely once the upload
            // succeeds.
            return InvokeAsync<LoadCertificatesResponse>("http://www.onvif.org/ver10/device/wsdl/LoadCertificates", "http://www.onvif.org/ver10/device/wsdl", "LoadCertificates", request, () => new LoadCertificatesResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of certificates to the device. Before loading a certificate to the device, the certificate must be generated first, using the method CreateCertificate. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates that will be stored in the device. If any of the certificates identified already exists, and the upload is successful, the information will be completely overwritten.
        /// </summary>
        /// <param name="NVTCertificate">A list of certificate to be loaded into the device</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCertificatesResponse> LoadCertificatesAsync(Certificate[] NVTCertificate, CancellationToken cancellationToken = default(CancellationToken)) {
            return LoadCertificatesAsync(new LoadCertificatesRequest(NVTCertificate), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve the configuration of the client certificate mode.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetClientCertificateModeResponse> GetClientCertificateModeAsync(GetClientCertificateModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetClientCertificateModeResponse>("http://www.onvif.org/ver10/device/wsdl/GetClientCertificateMode", "http://www.onvif.org/ver10/device/wsdl", "GetClientCertificateMode", request, () => new GetClientCertificateModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve the configuration of the client certificate mode.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetClientCertificateModeResponse> GetClientCertificateModeAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetClientCertificateModeAsync(new GetClientCertificateModeRequest(), cancellationToken);
        }

        /// <summary>
        /// Method to configure the client certificate mode.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetClientCertificateModeResponse> SetClientCertificateModeAsync(SetClientCertificateModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetClientCertificateModeResponse>("http://www.onvif.org/ver10/device/wsdl/SetClientCertificateMode", "http://www.onvif.org/ver10/device/wsdl", "SetClientCertificateMode", request, () => new SetClientCertificateModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to configure the client certificate mode.
        /// </summary>
        /// <param name="Enabled">Indicates if client certificates shall be requested by the device during TLS negotiation. If Enabled is false device shall not request a client certificate</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetClientCertificateModeResponse> SetClientCertificateModeAsync(bool Enabled, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetClientCertificateModeAsync(new SetClientCertificateModeRequest(Enabled), cancellationToken);
        }

        /// <summary>
        /// Method to get a set of CA certificates present in the device. The response will contain a list of all the certificates.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCACertificatesResponse> GetCACertificatesAsync(GetCACertificatesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetCACertificatesResponse>("http://www.onvif.org/ver10/device/wsdl/GetCACertificates", "http://www.onvif.org/ver10/device/wsdl", "GetCACertificates", request, () => new GetCACertificatesResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to get a set of CA certificates present in the device. The response will contain a list of all the certificates.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCACertificatesResponse> GetCACertificatesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetCACertificatesAsync(new GetCACertificatesRequest(), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of certificates and its corresponding private keys to the device. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates-key pairs that will be stored in the device. If any of the certificates identified already exists, and the upload is successful, the information will be completely overwritten.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(LoadCertificateWithPrivateKeyRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<LoadCertificateWithPrivateKeyResponse>("http://www.onvif.org/ver10/device/wsdl/LoadCertificateWithPrivateKey", "http://www.onvif.org/ver10/device/wsdl", "LoadCertificateWithPrivateKey", request, () => new LoadCertificateWithPrivateKeyResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of certificates and its corresponding private keys to the device. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates-key pairs that will be stored in the device. If any of the certificates identified already exists, and the upload is successful, the information will be completely overwritten.
        /// </summary>
        /// <param name="CertificateWithPrivateKey">A list of certificate with a referenced private key that will be loaded to the device.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(CertificateWithPrivateKey[] CertificateWithPrivateKey, CancellationToken cancellationToken = default(CancellationToken)) {
            return LoadCertificateWithPrivateKeyAsync(new LoadCertificateWithPrivateKeyRequest(CertificateWithPrivateKey), cancellationToken);
        }

        /// <summary>
        /// Method to get the certificate included in the Certificate type with the specified CertificateID.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificateInformationResponse> GetCertificateInformationAsync(GetCertificateInformationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetCertificateInformationResponse>("http://www.onvif.org/ver10/device/wsdl/GetCertificateInformation", "http://www.onvif.org/ver10/device/wsdl", "GetCertificateInformation", request, () => new GetCertificateInformationResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to get the certificate included in the Certificate type with the specified CertificateID.
        /// </summary>
        /// <param name="CertificateID">Contains the Id of the certificate of which the information is requested.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetCertificateInformationResponse> GetCertificateInformationAsync(string CertificateID, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetCertificateInformationAsync(new GetCertificateInformationRequest(CertificateID), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of CA certificates to the device. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates that will be stored in the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCACertificatesResponse> LoadCACertificatesAsync(LoadCACertificatesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<LoadCACertificatesResponse>("http://www.onvif.org/ver10/device/wsdl/LoadCACertificates", "http://www.onvif.org/ver10/device/wsdl", "LoadCACertificates", request, () => new LoadCACertificatesResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to upload a set of CA certificates to the device. The certificate needs to be uploaded in binary DER format inside a base64-encoded element. The parameter is a list of all the certificates that will be stored in the device.
        /// </summary>
        /// <param name="CACertificate">A list of certificate to be loaded into the device.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<LoadCACertificatesResponse> LoadCACertificatesAsync(Certificate[] CACertificate, CancellationToken cancellationToken = default(CancellationToken)) {
            return LoadCACertificatesAsync(new LoadCACertificatesRequest(CACertificate), cancellationToken);
        }

        /// <summary>
        /// Method to add a new Dot1X configuration to the device. The token is filled by the device. If the command succeeds, the Token field of the new 802.1X configuration will be filled. Before adding an IEEE 802.1X configuration to the device, the certificates (CA Certificate and Client Certificate) need to be loaded into the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateDot1XConfigurationResponse> CreateDot1XConfigurationAsync(CreateDot1XConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // CA and client certificates must be loaded first; the device fills in the token of
            // the new configuration.
            return InvokeAsync<CreateDot1XConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/CreateDot1XConfiguration", "http://www.onvif.org/ver10/device/wsdl", "CreateDot1XConfiguration", request, () => new CreateDot1XConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to add a new Dot1X configuration to the device. The token is filled by the device. If the command succeeds, the Token field of the new 802.1X configuration will be filled. Before adding an IEEE 802.1X configuration to the device, the certificates (CA Certificate and Client Certificate) need to be loaded into the device.
        /// </summary>
        /// <param name="Dot1XConfiguration">A NVT shall create a unique token on this field for every Dot1X configuration created.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<CreateDot1XConfigurationResponse> CreateDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, CancellationToken cancellationToken = default(CancellationToken)) {
            return CreateDot1XConfigurationAsync(new CreateDot1XConfigurationRequest(Dot1XConfiguration), cancellationToken);
        }

        /// <summary>
        /// Method to modify an existing Dot1X configuration from the device. The NVT retrieves identifies and the configuration via the token field.  Before setting an IEEE 802.1X, the certificates (CA Certificate and Client Certificate) need to be loaded into the device.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDot1XConfigurationResponse> SetDot1XConfigurationAsync(SetDot1XConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<SetDot1XConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/SetDot1XConfiguration", "http://www.onvif.org/ver10/device/wsdl", "SetDot1XConfiguration", request, () => new SetDot1XConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to modify an existing Dot1X configuration from the device. The NVT retrieves identifies and the configuration via the token field.  Before setting an IEEE 802.1X, the certificates (CA Certificate and Client Certificate) need to be loaded into the device.
        /// </summary>
        /// <param name="Dot1XConfiguration">Dot1X configuration to be modified.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<SetDot1XConfigurationResponse> SetDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, CancellationToken cancellationToken = default(CancellationToken)) {
            return SetDot1XConfigurationAsync(new SetDot1XConfigurationRequest(Dot1XConfiguration), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve a Dot1X configuration from the device. The NVT retrieves the requested configuration via the Token field.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(GetDot1XConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDot1XConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/GetDot1XConfiguration", "http://www.onvif.org/ver10/device/wsdl", "GetDot1XConfiguration", request, () => new GetDot1XConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to retrieve a Dot1X configuration from the device. The NVT retrieves the requested configuration via the Token field.
        /// </summary>
        /// <param name="Dot1XConfigurationToken">Unique identifier referencing the physical entity.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(string Dot1XConfigurationToken, CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDot1XConfigurationAsync(new GetDot1XConfigurationRequest(Dot1XConfigurationToken), cancellationToken);
        }

        /// <summary>
        /// Method to retrieves all the IEEE 802.1X configurations from a device. If there is no Dot1X configurations present in the device, the response is empty.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(GetDot1XConfigurationsRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            return InvokeAsync<GetDot1XConfigurationsResponse>("http://www.onvif.org/ver10/device/wsdl/GetDot1XConfigurations", "http://www.onvif.org/ver10/device/wsdl", "GetDot1XConfigurations", request, () => new GetDot1XConfigurationsResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to retrieves all the IEEE 802.1X configurations from a device. If there is no Dot1X configurations present in the device, the response is empty.
        /// </summary>
        /// <exception cref="System.OperationCanceledException" />
        public Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            return GetDot1XConfigurationsAsync(new GetDot1XConfigurationsRequest(), cancellationToken);
        }

        /// <summary>
        /// Method to delete an existing IEEE 802.1X configuration from the device.
        /// If the 802.1X configuration is currently referenced by an interface, the deletion will fail.
        /// </summary>
        /// <param name="request">Request object containing the parameters for this operation.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Deletion fails for any configuration that an interface still references.
            return InvokeAsync<DeleteDot1XConfigurationResponse>("http://www.onvif.org/ver10/device/wsdl/DeleteDot1XConfiguration", "http://www.onvif.org/ver10/device/wsdl", "DeleteDot1XConfiguration", request, () => new DeleteDot1XConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Method to delete an existing IEEE 802.1X configuration from the device.
        /// If the 802.1X configuration is currently referenced by an interface, the deletion will fail.
        /// </summary>
        /// <param name="Dot1XConfigurationToken">Unique identifier referencing the physical entity.</param>
        /// <exception cref="System.OperationCanceledException" />
        public Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string[] Dot1XConfigurationToken, CancellationToken cancellationToken = default(CancellationToken)) {
            return DeleteDot1XConfigurationAsync(new DeleteDot1XConfigurationRequest(Dot1XConfigurationToken), cancellationToken);
        }
    }
}
