using SharpOnvifCommon.Onvif;
using System.Threading.Tasks;
using System.Xml;                   // For XmlElement
using System.Threading;             // For CancellationToken

namespace SharpOnvifClient.DeviceIO
{
    /// <summary>
    /// Each operation comes in two forms: one takes the generated request wrapper, and the other
    /// takes the wrapper's fields as parameters. Both forms return the same response type, so an
    /// implementation can route the second form through the first. Every method takes an optional
    /// CancellationToken, which defaults to none.
    /// </summary>
    public interface DeviceIOPort
    {
        /// <summary>
        /// Retrieves the capabilities of the Device IO service.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This form takes no arguments because the request carries no fields that a caller must
        /// supply.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available options (supported modes and idle states) for a relay output.
        /// </summary>
        Task<GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(GetRelayOutputOptionsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The token names the relay output whose options are returned. Tokens come from
        /// GetRelayOutputsAsync rather than being built by the caller.
        /// </summary>
        Task<GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(string RelayOutputToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available audio sources on the device.
        /// </summary>
        Task<GetAudioSourcesResponse> GetAudioSourcesAsync(GetAudioSourcesRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioSourcesResponse> GetAudioSourcesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available audio outputs on the device.
        /// </summary>
        Task<GetAudioOutputsResponse> GetAudioOutputsAsync(GetAudioOutputsRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioOutputsResponse> GetAudioOutputsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available video sources on the device.
        /// </summary>
        Task<GetVideoSourcesResponse> GetVideoSourcesAsync(GetVideoSourcesRequest request, CancellationToken cancellationToken = default);
        Task<GetVideoSourcesResponse> GetVideoSourcesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available video outputs on the device.
        /// </summary>
        Task<GetVideoOutputsResponse> GetVideoOutputsAsync(GetVideoOutputsRequest request, CancellationToken cancellationToken = default);
        Task<GetVideoOutputsResponse> GetVideoOutputsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the video source configuration for a specified video source.
        /// </summary>
        Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(GetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Any carries extension elements as raw XmlElement nodes, so the serializer writes them as
        /// they are. Callers with no extensions still pass an argument, because this form has no
        /// default for it.
        /// </summary>
        Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(string VideoSourceToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the video output configuration for a specified video output.
        /// </summary>
        Task<GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(GetVideoOutputConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(string VideoOutputToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the audio source configuration for a specified audio source.
        /// </summary>
        Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(GetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(string AudioSourceToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the audio output configuration for a specified audio output.
        /// </summary>
        Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(GetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(string AudioOutputToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Modifies a video source configuration.
        /// </summary>
        Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(SetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// ForcePersistence travels with the configuration in the same request, so the caller
        /// chooses persistence per call and not per device.
        /// </summary>
        Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(VideoSourceConfiguration Configuration, bool ForcePersistence, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Modifies a video output configuration.
        /// </summary>
        Task<SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(SetVideoOutputConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(VideoOutputConfiguration Configuration, bool ForcePersistence, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Modifies an audio source configuration.
        /// </summary>
        Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(SetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(AudioSourceConfiguration Configuration, bool ForcePersistence, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Modifies an audio output configuration.
        /// </summary>
        Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(SetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(AudioOutputConfiguration Configuration, bool ForcePersistence, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the video source configuration options for a specified video source.
        /// </summary>
        Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(GetVideoSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(string VideoSourceToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the video output configuration options for a specified video output.
        /// </summary>
        Task<GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(GetVideoOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(string VideoOutputToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the audio source configuration options for a specified audio source.
        /// </summary>
        Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(GetAudioSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(string AudioSourceToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the audio output configuration options for a specified audio output.
        /// </summary>
        Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(GetAudioOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(string AudioOutputToken, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves information about all available relay outputs.
        /// </summary>
        Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request, CancellationToken cancellationToken = default);
        Task<GetRelayOutputsResponse> GetRelayOutputsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates the settings of a relay output.
        /// </summary>
        Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(SetRelayOutputSettingsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The whole RelayOutput object is sent, so its token and its settings go together in one
        /// request.
        /// </summary>
        Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(RelayOutput RelayOutput, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets a logical state of relay output.
        /// </summary>
        Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(SetRelayOutputStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Only the token and the logical state are sent here. The relay's mode and idle state are
        /// left to SetRelayOutputSettingsAsync.
        /// </summary>
        Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the available digital input of a device.
        /// </summary>
        Task<GetDigitalInputsResponse> GetDigitalInputsAsync(GetDigitalInputsRequest request, CancellationToken cancellationToken = default);
        Task<GetDigitalInputsResponse> GetDigitalInputsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves an option list how the input state of a digital input could be handled by a stream.
        /// </summary>
        Task<GetDigitalInputConfigurationOptionsResponse> GetDigitalInputConfigurationOptionsAsync(GetDigitalInputConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the other single-target queries, this parameter is named plain Token. Keep it as
        /// it is, because named arguments at call sites depend on it.
        /// </summary>
        Task<GetDigitalInputConfigurationOptionsResponse> GetDigitalInputConfigurationOptionsAsync(string Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets the configuration of input state of digital inputs which could be handled by a stream.
        /// </summary>
        Task<SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(SetDigitalInputConfigurationsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The configurations are sent as an array in a single request, so several digital inputs
        /// are updated by one call.
        /// </summary>
        Task<SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(DigitalInput[] DigitalInputs, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the available serial ports of a device.
        /// </summary>
        Task<GetSerialPortsResponse> GetSerialPortsAsync(GetSerialPortsRequest request, CancellationToken cancellationToken = default);
        Task<GetSerialPortsResponse> GetSerialPortsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a serial port configuration.
        /// </summary>
        Task<GetSerialPortConfigurationResponse> GetSerialPortConfigurationAsync(GetSerialPortConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetSerialPortConfigurationResponse> GetSerialPortConfigurationAsync(string SerialPortToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets a serial port configuration.
        /// </summary>
        Task<SetSerialPortConfigurationResponse> SetSerialPortConfigurationAsync(SetSerialPortConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The parameter name ForcePersistance is spelled as it stands here. Named arguments at
        /// call sites must match this spelling exactly.
        /// </summary>
        Task<SetSerialPortConfigurationResponse> SetSerialPortConfigurationAsync(SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the supported serial port configuration options.
        /// </summary>
        Task<GetSerialPortConfigurationOptionsResponse> GetSerialPortConfigurationOptionsAsync(GetSerialPortConfigurationOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetSerialPortConfigurationOptionsResponse> GetSerialPortConfigurationOptionsAsync(string SerialPortToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sends a serial data and returns the received response data from the device.
        /// </summary>
        Task<SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(SendReceiveSerialCommandRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// TimeOut, DataLength and Delimiter are typed as strings here. The interface does not
        /// convert them, so they reach the request in whatever text form the caller supplies.
        /// </summary>
        Task<SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(string Token, SerialData SerialData, string TimeOut, string DataLength, string Delimiter, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Namespace constants shared by the contract types. Their casing, "deviceIO", differs from the
    /// "deviceio" used in SoapActions, and each string is compared as written.
    /// </summary>
    internal static class Ns
    {
        public const string Ver10Device = "http://www.onvif.org/ver10/device/wsdl";
        public const string Ver10DeviceIO = "http://www.onvif.org/ver10/deviceIO/wsdl";
    }

    /// <summary>
    /// The XmlSerializer writes enum member names as the XML text values, because no member carries
    /// an XmlEnum attribute. Renaming a member therefore changes what is written and what is
    /// accepted when reading.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public enum ParityBit
    {
        /// <summary>
        /// Reordering members changes their integer values but not their serialized names. Only
        /// code that casts these values to or from integers is affected by order.
        /// </summary>
        None,
        Even,
        Odd,
        Mark,
        Space,
        Extended,
    }

    /// <summary>
    /// As with ParityBit, the member names are the serialized values. The mixed casing and the
    /// suffixes such as HalfDuplex and FullDuplex are part of the text sent over the wire.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public enum SerialPortType
    {
        RS232,
        RS422HalfDuplex,
        RS422FullDuplex,
        RS485HalfDuplex,
        RS485FullDuplex,
        Generic,
    }
}
