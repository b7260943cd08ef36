using System;
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO {
    /// <summary>
    /// <p>The DeviceIO service represents a set of interfaces that can be used to retrieve and configure the available physical inputs/outputs of the device.  It provides the following functions:</p>
    ///<ul>
    ///	<li>Retrieval of the number of VideoSources, VideoOutputs, AudioSources, VideoOutputs, RelayOutputs, DigitalInputs, and SerialPorts that are available.</li>
    ///	<li>Configuration of VideoSources, VideoOutputs, AudioSources, VideoOutputs, and SerialPorts.  </li>
    ///</ul>
    ///<p><b>Changes made to the DeviceIO Service in Version 17.06</b> </p>
    ///<p><i>Backwards incompatible changes</i>:</p>
    ///<p>DeviceIO Service version 17.06 introduces a new option for rotation values on the  RotateMode element.</p>
    ///<p>For Video Sources, the &quot;None&quot; setting combines with the Rotation.Degree value (which is an integer from 0 to 359) to specify the amount of rotation of the device image.</p>
    ///<p>The ONVIF standard allows some devices to rotate the image to one of 4 multiples of 90 degrees, as specified by the RotateMode element settings of &quot;OFF&quot;, &quot;ON&quot;, &quot;90 Degress&quot; or &quot;-270 Degress&quot;.  A client optimized to only specify amounts of rotation to a few multiples of 90 degrees device might not display correctly or as expected.</p>
    ///<p>DeviceIO service 17.06 revision increases the client robustness by providing the cleanest way to solve to the problem: by adding a new option &quot;None&quot;.  A client should choose &quot;None&quot; when it requires the ability to specify amounts of rotation with the Rotation.Degree value.</p>
    ///<p>Note that the allowed values for the Rotation.Degree value will not change.  If the RotateMode is set to &quot;None&quot; and a value between 0 and 359 decrees is specified, the device will be expected to rotate the image by the specified amount.  </p>
    ///<p> All devices must continue support all settings the Rotation.Mode element was required to by the DeviceIO WSDL dated before 17.06.  Support for AUTO is optional.</p>
    ///<p>We recommend that clients check the CloneVideoSourceConfiguration and CloneVideoOutputConfiguration schemas look to see if it contains the RoatateModeOptions member before attempting to use to it.  Clients developed to the DeviceIO WSDL revision before 17.06 must be updated to accommodate the new ways to implement retation and exercise caution if they use any of the following commands: </p>
    ///<ul>
    ///	<li>SetVideoSourceConfiguration</li>
    ///	<li>GetVideoSourceConfigurationOptions</li>
    ///</ul>
    ///<p> This revision is fully backwards compatible for all clients developed to a DeviceIO WSDL dated before 17.06.</p>
    ///<p><i>Backwards compatible changes:</i></p>
    ///<p>DeviceIO Version 17.06 has no other backward incompatible changes.</p>
    /// </summary>
    ///<revision>17.06</revision>
    public class DeviceIOPortClient : SoapClientBase, DeviceIOPort {

        /// <summary>
        /// With no credentials, OnvifClientSettings is built with its defaults, so the device has
        /// to accept calls without a user name and password.
        /// </summary>
        public DeviceIOPortClient(string endpointUri) :
            base(endpointUri, new OnvifClientSettings()) { }

        /// <summary>
        /// The user name and password go into the settings object given to the base class; this
        /// class never reads them itself.
        /// </summary>
        public DeviceIOPortClient(string endpointUri, string userName, string password) :
            base(endpointUri, new OnvifClientSettings(userName, password)) { }

        /// <summary>
        /// Lets the caller supply its own settings, for example to share one settings object
        /// between several service clients.
        /// </summary>
        public DeviceIOPortClient(string endpointUri, IClientSettings settings) :
            base(endpointUri, settings) { }

        /// <summary>
        /// Called when a response is deserialized. It maps an XML namespace and element name to the
        /// contract type to build, so every type a DeviceIO reply can contain has to be known to
        /// XmlTypeFactory.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name) {
            // If the factory has no match for a namespace and name pair, the outcome depends on
            // XmlTypeFactory.Create, not on this class.
            return XmlTypeFactory.Create(ns, name);
        }

        /// <summary>
        /// <p>This operation returns the capabilities of the DeviceIO service.</p>
        ///<p>Change in operation behavior after revision 2.4:</p>
        ///<p>
        ///Beginning with version 2.4 of this servic, the VideoSources value has been refactored with respect to earlier versions of this specification. 
        ///As of version 2.4, the behavior of this value is  defined as follows:
        ///<ul>
        ///<li>If the device implements one or more video inputs, the VideoSources value shall state the number of video inputs (e.g., 1, 2, etc.).</li>
        ///<li>If the device does not implement any video inputs, it shall omit the VideoSources element from its GetServiceCapabilities response.</li>
        ///<li>As of version 2.4, it is invalid for a device (or camera) to state that the number of VideoSources is 0. Any device or camera doing so does not conform to this specification.</li>
        ///</ul>
        ///Clients must be prepared to handle only a non-zero value or the absence of the VideoSources capability.
        ///</p>
        ///<p>Change in operation behavior as of revision 16.12</p>
        ///<p>As of version 16.12 the StatisticalDeviceInput and LocalDeviceInput capability elements have been deprecated and the new element DeviceProvidedStatistics has been added.</p>
        ///<p>If the device is able to stream statistical metadata it can make a corresponding indication via the capability element DeviceProvidedStatics.</p>
        ///</summary>
        ///<revision>16.12</revision>
        ///<param name="request">The parameters for the operation.</param>
        ///<param name="cancellationToken">The cancelation token.</param>
        ///<returns>The response message.</returns>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default) {
            // Each InvokeAsync call takes, in order: the SOAP action URI, the namespace of the
            // body element, the element's local name, the request, a factory for an empty
            // response, and the cancellation token. The action and element name must match what
            // the device expects, or it rejects the call even when the body is well-formed.
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetServiceCapabilities",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetServiceCapabilities",
                request,
                () => new GetServiceCapabilitiesResponse(),
                cancellationToken);
        }

        /// <summary>
        /// <p>This operation returns the capabilities of the DeviceIO service.</p>
        ///<p>Change in operation behavior after revision 2.4:</p>
        ///<p>
        ///Beginning with version 2.4 of this servic, the VideoSources value has been refactored with respect to earlier versions of this specification. 
        ///As of version 2.4, the behavior of this value is  defined as follows:
        ///<ul>
        ///<li>If the device implements one or more video inputs, the VideoSources value shall state the number of video inputs (e.g., 1, 2, etc.).</li>
        ///<li>If the device does not implement any video inputs, it shall omit the VideoSources element from its GetServiceCapabilities response.</li>
        ///<li>As of version 2.4, it is invalid for a device (or camera) to state that the number of VideoSources is 0. Any device or camera doing so does not conform to this specification.</li>
        ///</ul>
        ///Clients must be prepared to handle only a non-zero value or the absence of the VideoSources capability.
        ///</p>
        ///<p>Change in operation behavior as of revision 16.12</p>
        ///<p>As of version 16.12 the StatisticalDeviceInput and LocalDeviceInput capability elements have been deprecated and the new element DeviceProvidedStatistics has been added.</p>
        ///<p>If the device is able to stream statistical metadata it can make a corresponding indication via the capability element DeviceProvidedStatics.</p>
        ///</summary>
        ///<revision>16.12</revision>
        ///<param name="cancellationToken">The cancelation token.</param>
        ///<returns>The response message.</returns>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default) {
            // Sends an empty request; the operation takes no parameters, so this overload only
            // saves the caller from building one.
            return GetServiceCapabilitiesAsync(
                    new GetServiceCapabilitiesRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation returns a description of the Digital Output capabilities of the Relay. The command supports the following options:
        ///<u> 
        ///<li>Mode: Monostable, Bistable</li>
        ///<li>Delay Time: Value, just as a description of the RelayOutput Delay Time setting</li>
        ///<li>Idle State: Could be any one or combination of five options open, closed, openclosed, closedopen, or all</li>
        ///</u> 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(GetRelayOutputOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetRelayOutputOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetRelayOutputOptions",
                request,
                () => new GetRelayOutputOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation returns a description of the Digital Output capabilities of the Relay. The command supports the following options:
        ///<u> 
        ///<li>Mode: Monostable, Bistable</li>
        ///<li>Delay Time: Value, just as a description of the RelayOutput Delay Time setting</li>
        ///<li>Idle State: Could be any one or combination of five options open, closed, openclosed, closedopen, or all</li>
        ///</u> 
        /// </summary>
        /// <param name="RelayOutputToken"> Contains a reference pointing to a specific Relay Digital Output from the device. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(string RelayOutputToken, CancellationToken cancellationToken = default) {
            // RelayOutputToken must be one the device reported, for example from GetRelayOutputs.
            return GetRelayOutputOptionsAsync(
                    new GetRelayOutputOptionsRequest(RelayOutputToken),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Digital Input Audio Sources on a device.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourcesResponse> GetAudioSourcesAsync(GetAudioSourcesRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSources",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioSources",
                request,
                () => new GetAudioSourcesResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Digital Input Audio Sources on a device.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourcesResponse> GetAudioSourcesAsync(CancellationToken cancellationToken = default) {
            // Takes no parameters; the device lists all of its audio sources.
            return GetAudioSourcesAsync(
                    new GetAudioSourcesRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Digital Input Audio Outputs on a device. 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputsResponse> GetAudioOutputsAsync(GetAudioOutputsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputs",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioOutputs",
                request,
                () => new GetAudioOutputsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Digital Input Audio Outputs on a device. 
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputsResponse> GetAudioOutputsAsync(CancellationToken cancellationToken = default) {
            // Takes no parameters; the device lists all of its audio outputs.
            return GetAudioOutputsAsync(
                    new GetAudioOutputsRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Digital Input VideoSources on a device.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourcesResponse> GetVideoSourcesAsync(GetVideoSourcesRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSources",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoSources",
                request,
                () => new GetVideoSourcesResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Digital Input VideoSources on a device.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourcesResponse> GetVideoSourcesAsync(CancellationToken cancellationToken = default) {
            // A device with no video inputs may omit the count in its capabilities, so this list
            // can come back empty.
            return GetVideoSourcesAsync(
                    new GetVideoSourcesRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Digital Input VideoOutputs on a device.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputsResponse> GetVideoOutputsAsync(GetVideoOutputsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputs",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoOutputs",
                request,
                () => new GetVideoOutputsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Digital Input VideoOutputs on a device.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputsResponse> GetVideoOutputsAsync(CancellationToken cancellationToken = default) {
            // Takes no parameters; the device lists all of its video outputs.
            return GetVideoOutputsAsync(
                    new GetVideoOutputsRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets a specific VideoSource Configuration from a device. The device shall support the retrieval of VideoSourceConfigurations through the GetVideoSourceConfiguration command if it signals the VideoSource extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(GetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSourceConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoSourceConfiguration",
                request,
                () => new GetVideoSourceConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets a specific VideoSource Configuration from a device. The device shall support the retrieval of VideoSourceConfigurations through the GetVideoSourceConfiguration command if it signals the VideoSource extension capability.
        /// </summary>
        /// <param name="VideoSourceToken"> This element contains a reference to the video Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(string VideoSourceToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // Any carries extension elements and may be empty; it is placed in the request
            // unchanged.
            return GetVideoSourceConfigurationAsync(
                    new GetVideoSourceConfigurationRequest(VideoSourceToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets a specific Video Output Configuration from a device. The device shall support the retrieval of Video Output Configurations through the GetVideoOutputConfiguration command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(GetVideoOutputConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoOutputConfiguration",
                request,
                () => new GetVideoOutputConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets a specific Video Output Configuration from a device. The device shall support the retrieval of Video Output Configurations through the GetVideoOutputConfiguration command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="VideoOutputToken"> This element contains a reference to the video Output for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(string VideoOutputToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            return GetVideoOutputConfigurationAsync(
                    new GetVideoOutputConfigurationRequest(VideoOutputToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets a specific Audio Source Configuration from a device. The device shall support the retrieval of AudioSourceConfigurations through the GetAudioSourceConfiguration command if it signals the AudioSource extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(GetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSourceConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioSourceConfiguration",
                request,
                () => new GetAudioSourceConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets a specific Audio Source Configuration from a device. The device shall support the retrieval of AudioSourceConfigurations through the GetAudioSourceConfiguration command if it signals the AudioSource extension capability.
        /// </summary>
        /// <param name="AudioSourceToken"> This element contains a reference to the audio Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(string AudioSourceToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            return GetAudioSourceConfigurationAsync(
                    new GetAudioSourceConfigurationRequest(AudioSourceToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets a specific Audio Output Configuration from a device. The device shall support the retrieval of AudioOutputConfigurations through the GetAudioOutputConfiguration command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(GetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioOutputConfiguration",
                request,
                () => new GetAudioOutputConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets a specific Audio Output Configuration from a device. The device shall support the retrieval of AudioOutputConfigurations through the GetAudioOutputConfiguration command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="AudioOutputToken"> This element contains a reference to the audio Output for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(string AudioOutputToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            return GetAudioOutputConfigurationAsync(
                    new GetAudioOutputConfigurationRequest(AudioOutputToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the VideoSource Configuration on a device. Even if the PTZ Service is not supported by the device, it is possible to configure a Digital Pan\Tilt\Zoom function. The device shall support the setting of VideoSourceConfigurations through the SetVideoSourceConfiguration command if it signals the VideoSource extension capability. 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(SetVideoSourceConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetVideoSourceConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetVideoSourceConfiguration",
                request,
                () => new SetVideoSourceConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the VideoSource Configuration on a device. Even if the PTZ Service is not supported by the device, it is possible to configure a Digital Pan\Tilt\Zoom function. The device shall support the setting of VideoSourceConfigurations through the SetVideoSourceConfiguration command if it signals the VideoSource extension capability. 
        /// </summary>
        /// <param name="Configuration"> Contains the new VideoSourceConfiguration. </param>
        /// <param name="ForcePersistence"> When ForcePersistence is false, or omitted, the changes may be persisted if the parameters can be changed immediately; otherwise, not persisted. When ForcePersistence is true, the VideoSource configuration is persisted. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(VideoSourceConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // ForcePersistence has no default, so callers must decide whether the change survives
            // a device restart; false lets the device skip persisting changes it cannot apply
            // immediately.
            return SetVideoSourceConfigurationAsync(
                    new SetVideoSourceConfigurationRequest(Configuration, ForcePersistence, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the Video Output Configuration on a device. The device shall support the setting of Video Output Configurations through the SetVideoOutputConfiguration command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(SetVideoOutputConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetVideoOutputConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetVideoOutputConfiguration",
                request,
                () => new SetVideoOutputConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the Video Output Configuration on a device. The device shall support the setting of Video Output Configurations through the SetVideoOutputConfiguration command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="Configuration"> Contains the new VideoOutputConfiguration. </param>
        /// <param name="ForcePersistence"> When ForcePersistence is false, or omitted, the changes may be persisted if the parameters can be changed immediately; otherwise, not persisted. When ForcePersistence is true, the Video Output configuration is persisted. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(VideoOutputConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // Same rule as the video source overload: ForcePersistence true asks the device to
            // persist the new video output configuration.
            return SetVideoOutputConfigurationAsync(
                    new SetVideoOutputConfigurationRequest(Configuration, ForcePersistence, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the Audio Source Configuration on a device. The device shall support the setting of AudioSourceConfigurations through the SetAudioSourceConfiguration command if it signals the AudioSource extension capability. 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(SetAudioSourceConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetAudioSourceConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetAudioSourceConfiguration",
                request,
                () => new SetAudioSourceConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the Audio Source Configuration on a device. The device shall support the setting of AudioSourceConfigurations through the SetAudioSourceConfiguration command if it signals the AudioSource extension capability. 
        /// </summary>
        /// <param name="Configuration"> Contains the new AudioSourceConfiguration. </param>
        /// <param name="ForcePersistence"> When ForcePersistence is false, or omitted, the changes may be persisted if the parameters can be changed immediately; otherwise, not persisted. When ForcePersistence is true, the Audio Source configuration is persisted. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(AudioSourceConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // Configuration must carry the token of an existing audio source configuration for the
            // device to know which one to replace.
            return SetAudioSourceConfigurationAsync(
                    new SetAudioSourceConfigurationRequest(Configuration, ForcePersistence, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the Audio Output Configuration on a device. The device shall support the setting of AudioOutputConfigurations through the SetAudioOutputConfiguration command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(SetAudioOutputConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetAudioOutputConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetAudioOutputConfiguration",
                request,
                () => new SetAudioOutputConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the Audio Output Configuration on a device. The device shall support the setting of AudioOutputConfigurations through the SetAudioOutputConfiguration command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="Configuration"> Contains the new AudioOutputConfiguration. </param>
        /// <param name="ForcePersistence"> When ForcePersistence is false, or omitted, the changes may be persisted if the parameters can be changed immediately; otherwise, not persisted. When ForcePersistence is true, the Audio Output configuration is persisted. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(AudioOutputConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // ForcePersistence false may leave the audio output change unpersisted if the device
            // cannot apply it right away.
            return SetAudioOutputConfigurationAsync(
                    new SetAudioOutputConfigurationRequest(Configuration, ForcePersistence, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the video source configuration options of an existing profile with given token. The device shall support the retrieval of VideoSourceConfigurationOptions through the GetVideoSourceConfigurationOptions command if it signals the VideoSource extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(GetVideoSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoSourceConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoSourceConfigurationOptions",
                request,
                () => new GetVideoSourceConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the video source configuration options of an existing profile with given token. The device shall support the retrieval of VideoSourceConfigurationOptions through the GetVideoSourceConfigurationOptions command if it signals the VideoSource extension capability.
        /// </summary>
        /// <param name="VideoSourceToken"> Contains a reference to the Digital Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(string VideoSourceToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // Asks for options before a SetVideoSourceConfiguration call, so only values the
            // device accepts are sent, including whether RotateMode offers None.
            return GetVideoSourceConfigurationOptionsAsync(
                    new GetVideoSourceConfigurationOptionsRequest(VideoSourceToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the video output configuration options of the required video output, it is recommended that the required output configuration does exist when the command gets called. The device shall support the retrieval of VideoOutputConfigurationOptions through the GetVideoOutputConfigurationOptions command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(GetVideoOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetVideoOutputConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetVideoOutputConfigurationOptions",
                request,
                () => new GetVideoOutputConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the video output configuration options of the required video output, it is recommended that the required output configuration does exist when the command gets called. The device shall support the retrieval of VideoOutputConfigurationOptions through the GetVideoOutputConfigurationOptions command if it signals the VideoOutput extension capability.
        /// </summary>
        /// <param name="VideoOutputToken"> Contains a reference to the Digital Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(string VideoOutputToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            // The video output should already have a configuration when this is called; the
            // options describe what may be set on it.
            return GetVideoOutputConfigurationOptionsAsync(
                    new GetVideoOutputConfigurationOptionsRequest(VideoOutputToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the audio source configuration options of an existing profile with given token. The device shall support the retrieval of AudioSourceConfigurationOptions through the GetAudioSourceConfigurationOptions command if it signals the AudioSource extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(GetAudioSourceConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioSourceConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioSourceConfigurationOptions",
                request,
                () => new GetAudioSourceConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the audio source configuration options of an existing profile with given token. The device shall support the retrieval of AudioSourceConfigurationOptions through the GetAudioSourceConfigurationOptions command if it signals the AudioSource extension capability.
        /// </summary>
        /// <param name="AudioSourceToken"> Contains a reference to the Digital Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(string AudioSourceToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            return GetAudioSourceConfigurationOptionsAsync(
                    new GetAudioSourceConfigurationOptionsRequest(AudioSourceToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the audio output configuration options of the required audio output, it is recommended that the required output configuration does exist when the command gets called. The device shall support the retrieval of AudioOutputConfigurationOptions through the GetAudioOutputConfigurationOptions command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(GetAudioOutputConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetAudioOutputConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetAudioOutputConfigurationOptions",
                request,
                () => new GetAudioOutputConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the audio output configuration options of the required audio output, it is recommended that the required output configuration does exist when the command gets called. The device shall support the retrieval of AudioOutputConfigurationOptions through the GetAudioOutputConfigurationOptions command if it signals the AudioOutput extension capability.
        /// </summary>
        /// <param name="AudioOutputToken"> Contains a reference to the Digital Input for which the configuration is requested. </param>
        /// <param name="Any"> Extensions reserved for future use. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(string AudioOutputToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default) {
            return GetAudioOutputConfigurationOptionsAsync(
                    new GetAudioOutputConfigurationOptionsRequest(AudioOutputToken, Any),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Relay Outputs on a device.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetRelayOutputs",
                "http://www.onvif.org/ver10/device/wsdl",
                "GetRelayOutputs",
                request,
                () => new GetRelayOutputsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Relay Outputs on a device.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(CancellationToken cancellationToken = default) {
            // The device answers with every relay output it has; an empty list means no relays.
            return GetRelayOutputsAsync(
                    new GetRelayOutputsRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the configuration of a relay output. The output may be in  Bistable or Monostable mode (both types contain paired contacts that are opened or closed under certain conditions). 
        /// If in Bistable mode paired relay contacts remain in their state (open or closed) until the next state change, and their idle state is not relevant: the IdleState elements are not provided (see the example on the right below).  
        /// If in Monostable mode the paired relay contacts alter their state (ON or OFF) following an event, then return to their idle state (see the example on the left below).  
        /// Since the IR Error extension and Front Panel Circuits are implemented with Bistable mode, this command is intended for specifying a Sensor Output as mechanical and with Monostable mode.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(SetRelayOutputSettingsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetRelayOutputSettings",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetRelayOutputSettings",
                request,
                () => new SetRelayOutputSettingsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the configuration of a relay output. The output may be in  Bistable or Monostable mode (both types contain paired contacts that are opened or closed under certain conditions). 
        /// If in Bistable mode paired relay contacts remain in their state (open or closed) until the next state change, and their idle state is not relevant: the IdleState elements are not provided (see the example on the right below).  
        /// If in Monostable mode the paired relay contacts alter their state (ON or OFF) following an event, then return to their idle state (see the example on the left below).  
        /// Since the IR Error extension and Front Panel Circuits are implemented with Bistable mode, this command is intended for specifying a Sensor Output as mechanical and with Monostable mode.
        /// </summary>
        /// <param name="RelayOutput"> Contains the new relay configuration. This element can be obtained through the GetRelayOutputOptions command. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetRelayOutputSettingsResponse> SetRelayOutputSettingsAsync(RelayOutput RelayOutput, CancellationToken cancellationToken = default) {
            // A bistable relay ignores IdleState, so RelayOutput may omit it in that mode; a
            // monostable relay uses it and the delay time to return to idle.
            return SetRelayOutputSettingsAsync(
                    new SetRelayOutputSettingsRequest(RelayOutput),
                    cancellationToken);
        }
        /// <summary>
        /// Contains a setting for relay output state: can be active (true) or inactive (false).
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(SetRelayOutputStateRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetRelayOutputState",
                "http://www.onvif.org/ver10/device/wsdl",
                "SetRelayOutputState",
                request,
                () => new SetRelayOutputStateResponse(),
                cancellationToken);
        }

        /// <summary>
        /// Contains a setting for relay output state: can be active (true) or inactive (false).
        /// </summary>
        /// <param name="RelayOutputToken"> The relay output state can be set as active by passing the "active" parameter when the selected contact meets idle state. Otherwise state would be set to inactive by passing the "inactive" parameter. </param>
        /// <param name="LogicalState">(<paramref name="active"/> | <paramref name="inactive"/>).*</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState, CancellationToken cancellationToken = default) {
            // LogicalState active or inactive is interpreted relative to the relay's configured
            // idle state, not as a raw open or closed contact.
            return SetRelayOutputStateAsync(
                    new SetRelayOutputStateRequest(RelayOutputToken, LogicalState),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all available physical Digital Input Video Sources on a device.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetDigitalInputsResponse> GetDigitalInputsAsync(GetDigitalInputsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetDigitalInputs",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetDigitalInputs",
                request,
                () => new GetDigitalInputsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all available physical Digital Input Video Sources on a device.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetDigitalInputsResponse> GetDigitalInputsAsync(CancellationToken cancellationToken = default) {
            // Returns all digital inputs; their tokens feed GetDigitalInputConfigurationOptions
            // and SetDigitalInputConfigurations.
            return GetDigitalInputsAsync(
                    new GetDigitalInputsRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the configuration options of the Relay Digital Inputs. If the Token parameter is specified, the command returns the options for the corresponding relay digital input. Otherwise the command returns the all-relay digital inputs options.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetDigitalInputConfigurationOptionsResponse> GetDigitalInputConfigurationOptionsAsync(GetDigitalInputConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetDigitalInputConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetDigitalInputConfigurationOptions",
                request,
                () => new GetDigitalInputConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the configuration options of the Relay Digital Inputs. If the Token parameter is specified, the command returns the options for the corresponding relay digital input. Otherwise the command returns the all-relay digital inputs options.
        /// </summary>
        /// <param name="Token"> Token reference to physical digital input. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetDigitalInputConfigurationOptionsResponse> GetDigitalInputConfigurationOptionsAsync(string Token, CancellationToken cancellationToken = default) {
            // Token may be left out to get options covering all digital inputs; with a token, only
            // that input's options come back.
            return GetDigitalInputConfigurationOptionsAsync(
                    new GetDigitalInputConfigurationOptionsRequest(Token),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets the configuration of a relay output. 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(SetDigitalInputConfigurationsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetDigitalInputConfigurations",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetDigitalInputConfigurations",
                request,
                () => new SetDigitalInputConfigurationsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets the configuration of a relay output. 
        /// </summary>
        /// <param name="DigitalInputs"> Contains a list of digital inputs configurations to be set. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(DigitalInput[] DigitalInputs, CancellationToken cancellationToken = default) {
            // All given inputs are sent in one request, so the device applies or rejects the whole
            // array together.
            return SetDigitalInputConfigurationsAsync(
                    new SetDigitalInputConfigurationsRequest(DigitalInputs),
                    cancellationToken);
        }
        /// <summary>
        /// This operation lists all the available serial ports on and endpoint.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortsResponse> GetSerialPortsAsync(GetSerialPortsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPorts",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetSerialPorts",
                request,
                () => new GetSerialPortsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation lists all the available serial ports on and endpoint.
        /// </summary>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortsResponse> GetSerialPortsAsync(CancellationToken cancellationToken = default) {
            // Returns all serial ports; their tokens are needed by every other serial operation
            // here.
            return GetSerialPortsAsync(
                    new GetSerialPortsRequest(),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets a serial port configuration.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortConfigurationResponse> GetSerialPortConfigurationAsync(GetSerialPortConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPortConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetSerialPortConfiguration",
                request,
                () => new GetSerialPortConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets a serial port configuration.
        /// </summary>
        /// <param name="SerialPortToken"> The token of the requested serial port. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortConfigurationResponse> GetSerialPortConfigurationAsync(string SerialPortToken, CancellationToken cancellationToken = default) {
            // SerialPortToken must name a port returned by GetSerialPorts.
            return GetSerialPortConfigurationAsync(
                    new GetSerialPortConfigurationRequest(SerialPortToken),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sets a new serial port configuration.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetSerialPortConfigurationResponse> SetSerialPortConfigurationAsync(SetSerialPortConfigurationRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SetSerialPortConfiguration",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SetSerialPortConfiguration",
                request,
                () => new SetSerialPortConfigurationResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sets a new serial port configuration.
        /// </summary>
        /// <param name="SerialPortConfiguration"> The new serial port configuration. </param>
        /// <param name="ForcePersistance"> Determines if changes made to the serial port configuration are to be made persistent. If so True else False. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SetSerialPortConfigurationResponse> SetSerialPortConfigurationAsync(SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance, CancellationToken cancellationToken = default) {
            // ForcePersistance is passed as given; true asks the device to keep the new settings
            // across restarts.
            return SetSerialPortConfigurationAsync(
                    new SetSerialPortConfigurationRequest(SerialPortConfiguration, ForcePersistance),
                    cancellationToken);
        }
        /// <summary>
        /// This operation gets the valid configurations for a serial port.
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortConfigurationOptionsResponse> GetSerialPortConfigurationOptionsAsync(GetSerialPortConfigurationOptionsRequest request, CancellationToken cancellationToken = default) {
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/GetSerialPortConfigurationOptions",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "GetSerialPortConfigurationOptions",
                request,
                () => new GetSerialPortConfigurationOptionsResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation gets the valid configurations for a serial port.
        /// </summary>
        /// <param name="SerialPortToken"> A reference to the physical serial port connector. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<GetSerialPortConfigurationOptionsResponse> GetSerialPortConfigurationOptionsAsync(string SerialPortToken, CancellationToken cancellationToken = default) {
            // Use these options to pick values before SetSerialPortConfiguration, since the device
            // accepts only what it lists.
            return GetSerialPortConfigurationOptionsAsync(
                    new GetSerialPortConfigurationOptionsRequest(SerialPortToken),
                    cancellationToken);
        }
        /// <summary>
        /// This operation sends serial data through a transparent connection (see Extension SerialPort Interface for details) and receives resulting incoming data, either until a specified delimiter is detected or a specified character count has been reached, and returns these data in the response. If the Delimiter is not specified, the DataLength must be specified. Both cannot be used simultaneously.  At least one of them needs to be specified. 
        /// </summary>
        /// <param name="request">The parameters for the operation.</param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(SendReceiveSerialCommandRequest request, CancellationToken cancellationToken = default) {
            // The request is sent as given, so the rule that exactly one of Delimiter or
            // DataLength is set is left to the device; this client checks neither.
            return InvokeAsync(
                "http://www.onvif.org/ver10/deviceio/wsdl/SendReceiveSerialCommand",
                "http://www.onvif.org/ver10/deviceIO/wsdl",
                "SendReceiveSerialCommand",
                request,
                () => new SendReceiveSerialCommandResponse(),
                cancellationToken);
        }

        /// <summary>
        /// This operation sends serial data through a transparent connection (see Extension SerialPort Interface for details) and receives resulting incoming data, either until a specified delimiter is detected or a specified character count has been reached, and returns these data in the response. If the Delimiter is not specified, the DataLength must be specified. Both cannot be used simultaneously.  At least one of them needs to be specified. 
        /// </summary>
        /// <param name="Token"> Contains a reference to the serial port interface. </param>
        /// <param name="SerialData"> Data to be sent to the serial port. Depending on the serial port configuration either only the DataBinary or the DataString field will be used. </param>
        /// <param name="TimeOut"> Given in seconds this indicates maximum amount of time to wait for incoming data before giving up. May not recognize sub-second values. </param>
        /// <param name="DataLength"> Indicates the maximal number of characters to receive. </param>
        /// <param name="Delimiter"> String (no binary) indicating the end of the message for reception of incoming messages. </param>
        /// <param name="cancellationToken">The cancelation token.</param>
        /// <returns>The response message.</returns>
        public Task<SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(string Token, SerialData SerialData, string TimeOut, string DataLength, string Delimiter, CancellationToken cancellationToken = default) {
            // TimeOut, DataLength and Delimiter are strings and are copied into the request as
            // they are; nothing here parses or range-checks them, so a bad number only shows up in
            // the device's reply.
            return SendReceiveSerialCommandAsync(
                    new SendReceiveSerialCommandRequest(Token, SerialData, TimeOut, DataLength, Delimiter),
                    cancellationToken);
        }
    }
}
