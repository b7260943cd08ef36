/*
 * Holds the SOAP action URI strings for the Device IO service operations. There is one constant
 * per operation declared on DeviceIOPort, each named like that operation without its Async suffix
 * and listed in the same order. The value of each constant is the shared service prefix followed
 * by the operation name.
 */
namespace SharpOnvifClient.DeviceIO
{
    /// <summary>
    /// The values are compile-time constants, so code that uses them gets the literal copied in at
    /// build time. After changing a value, rebuild any assembly that uses it.
    /// </summary>
    public static class SoapActions
    {
        /// <summary>
        /// Every value here spells the path segment "deviceio" in lower case. The namespace
        /// constant Ns.Ver10DeviceIO in DeviceIOPort.cs spells it "deviceIO". Keep each spelling
        /// where it is used rather than making them the same.
        /// </summary>
        public const string GetServiceCapabilities = "http://www.onvif.org/ver10/deviceio/wsdl/GetServiceCapabilities";
        public const string GetRelayOutputOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetRelayOutputOptions";
        public const string GetAudioSources = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSources";
        public const string GetAudioOutputs = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputs";
        public const string GetVideoSources = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSources";
        public const string GetVideoOutputs = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputs";
        public const string GetVideoSourceConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSourceConfiguration";
        public const string GetVideoOutputConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputConfiguration";
        public const string GetAudioSourceConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSourceConfiguration";
        public const string GetAudioOutputConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputConfiguration";
        /// <summary>
        /// The four Set configuration actions carry a configuration together with a
        /// ForcePersistence flag, as their matching DeviceIOPort overloads show.
        /// </summary>
        public const string SetVideoSourceConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/SetVideoSourceConfiguration";
        public const string SetVideoOutputConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/SetVideoOutputConfiguration";
        public const string SetAudioSourceConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/SetAudioSourceConfiguration";
        public const string SetAudioOutputConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/SetAudioOutputConfiguration";
        public const string GetVideoSourceConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSourceConfigurationOptions";
        public const string GetVideoOutputConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputConfigurationOptions";
        public const string GetAudioSourceConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSourceConfigurationOptions";
        public const string GetAudioOutputConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputConfigurationOptions";
        public const string GetRelayOutputs = "http://www.onvif.org/ver10/deviceio/wsdl/GetRelayOutputs";
        public const string SetRelayOutputSettings = "http://www.onvif.org/ver10/deviceio/wsdl/SetRelayOutputSettings";
        public const string SetRelayOutputState = "http://www.onvif.org/ver10/deviceio/wsdl/SetRelayOutputState";
        public const string GetDigitalInputs = "http://www.onvif.org/ver10/deviceio/wsdl/GetDigitalInputs";
        public const string GetDigitalInputConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetDigitalInputConfigurationOptions";
        public const string SetDigitalInputConfigurations = "http://www.onvif.org/ver10/deviceio/wsdl/SetDigitalInputConfigurations";
        public const string GetSerialPorts = "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPorts";
        public const string GetSerialPortConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPortConfiguration";
        public const string SetSerialPortConfiguration = "http://www.onvif.org/ver10/deviceio/wsdl/SetSerialPortConfiguration";
        public const string GetSerialPortConfigurationOptions = "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPortConfigurationOptions";
        /// <summary>
        /// This action pairs with the overload that takes a token, serial data, and TimeOut,
        /// DataLength and Delimiter strings, and its response returns the data the device received.
        /// </summary>
        public const string SendReceiveSerialCommand = "http://www.onvif.org/ver10/deviceio/wsdl/SendReceiveSerialCommand";
    }
}
