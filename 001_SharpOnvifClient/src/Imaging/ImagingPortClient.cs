/*
 * Calls the imaging service, with each operation built from a pair of methods. One method takes
 * the full request object and sends it through SoapClientBase.InvokeAsync. The other builds that
 * request from plain arguments and calls the first. InvokeAsync receives the SOAP action URI, the
 * namespace and local name of the body element, the request, a factory for an empty response
 * object and the cancellation token. ResolveXmlType turns type names met while reading into
 * objects. Settings come from a default OnvifClientSettings, one built from a user name and
 * password, or a caller-supplied IClientSettings.
 */
namespace SharpOnvifClient.Imaging {

    public class ImagingPortClient : SharpOnvifCommon.Soap.SoapClientBase, ImagingPort {

        /// <summary>
        /// No credentials are given, so the OnvifClientSettings built by its parameterless
        /// constructor is used.
        /// </summary>
        public ImagingPortClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings()) {
        }

        public ImagingPortClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) {
        }

        /// <summary>
        /// Hands the caller's settings object straight to the base class.
        /// </summary>
        public ImagingPortClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings) {
        }
        
        /// <summary>
        /// Passes the namespace and type name unchanged to XmlTypeFactory.Create and returns
        /// whatever it yields.
        /// </summary>
        protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }
        
        /// <summary>
        /// The action URI is the imaging namespace followed by the operation name, and the factory
        /// returns a new, empty GetServiceCapabilitiesResponse for InvokeAsync.
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetServiceCapabilitiesResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetServiceCapabilities", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetServiceCapabilities",
                    request,
                    () => new GetServiceCapabilitiesResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Sends an empty request, because this overload takes no operation arguments.
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default) {
            GetServiceCapabilitiesRequest request = new GetServiceCapabilitiesRequest();
            return this.GetServiceCapabilitiesAsync(request, cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetImagingSettingsResponse> GetImagingSettingsAsync(GetImagingSettingsRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetImagingSettingsResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetImagingSettings", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetImagingSettings",
                    request,
                    () => new GetImagingSettingsResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Builds the request with only the token set; the cancellation token is passed through
        /// unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<GetImagingSettingsResponse> GetImagingSettingsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetImagingSettingsRequest request = new GetImagingSettingsRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetImagingSettingsAsync(request, cancellationToken);
        }
        
        public System.Threading.Tasks.Task<SetImagingSettingsResponse> SetImagingSettingsAsync(SetImagingSettingsRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<SetImagingSettingsResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/SetImagingSettings", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "SetImagingSettings",
                    request,
                    () => new SetImagingSettingsResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Copies all three values onto a new request before delegating to the request-object
        /// overload.
        /// </summary>
        public System.Threading.Tasks.Task<SetImagingSettingsResponse> SetImagingSettingsAsync(string VideoSourceToken, SharpOnvifCommon.Onvif.ImagingSettings20 ImagingSettings, bool ForcePersistence, System.Threading.CancellationToken cancellationToken = default) {
            SetImagingSettingsRequest request = new SetImagingSettingsRequest();
            request.VideoSourceToken = VideoSourceToken;
            request.ImagingSettings = ImagingSettings;
            request.ForcePersistence = ForcePersistence;
            // Marks ForcePersistence as specified whatever its value, including false. A request
            // with the flag left unspecified can only come from the request-object overload.
            request.ForcePersistenceSpecified = true;
            return this.SetImagingSettingsAsync(request, cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetOptionsResponse> GetOptionsAsync(GetOptionsRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetOptionsResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetOptions", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetOptions",
                    request,
                    () => new GetOptionsResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Wraps the token in a GetOptionsRequest and delegates.
        /// </summary>
        public System.Threading.Tasks.Task<GetOptionsResponse> GetOptionsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetOptionsRequest request = new GetOptionsRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetOptionsAsync(request, cancellationToken);
        }
        
        public System.Threading.Tasks.Task<MoveResponse> MoveAsync(MoveRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<MoveResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/Move", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "Move",
                    request,
                    () => new MoveResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Only the token and Focus are set, so any other MoveRequest members stay at their
        /// defaults.
        /// </summary>
        public System.Threading.Tasks.Task<MoveResponse> MoveAsync(string VideoSourceToken, SharpOnvifCommon.Onvif.FocusMove Focus, System.Threading.CancellationToken cancellationToken = default) {
            MoveRequest request = new MoveRequest();
            request.VideoSourceToken = VideoSourceToken;
            request.Focus = Focus;
            return this.MoveAsync(request, cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetMoveOptionsResponse> GetMoveOptionsAsync(GetMoveOptionsRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetMoveOptionsResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetMoveOptions", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetMoveOptions",
                    request,
                    () => new GetMoveOptionsResponse(),
                    cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetMoveOptionsResponse> GetMoveOptionsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetMoveOptionsRequest request = new GetMoveOptionsRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetMoveOptionsAsync(request, cancellationToken);
        }
        
        /// <summary>
        /// The action URI ends in FocusStop while the body element is named Stop. They are separate
        /// arguments, so changing one leaves the other as it is.
        /// </summary>
        public System.Threading.Tasks.Task<StopResponse> StopAsync(StopRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<StopResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/FocusStop", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "Stop",
                    request,
                    () => new StopResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Wraps the token in a StopRequest and delegates to the overload above.
        /// </summary>
        public System.Threading.Tasks.Task<StopResponse> StopAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            StopRequest request = new StopRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.StopAsync(request, cancellationToken);
        }
        
        /// <summary>
        /// Follows the same pattern as the other request-object overloads, with GetStatus as both
        /// the action suffix and the element name.
        /// </summary>
        public System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync(GetStatusRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetStatusResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetStatus", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetStatus",
                    request,
                    () => new GetStatusResponse(),
                    cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetStatusRequest request = new GetStatusRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetStatusAsync(request, cancellationToken);
        }
        
        /// <summary>
        /// Follows the same pattern, with GetPresets as both the action suffix and the element
        /// name.
        /// </summary>
        public System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetPresetsResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetPresets", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetPresets",
                    request,
                    () => new GetPresetsResponse(),
                    cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetPresetsRequest request = new GetPresetsRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetPresetsAsync(request, cancellationToken);
        }
        
        /// <summary>
        /// Follows the same pattern; the response factory creates an empty GetCurrentPresetResponse
        /// whose Preset starts null.
        /// </summary>
        public System.Threading.Tasks.Task<GetCurrentPresetResponse> GetCurrentPresetAsync(GetCurrentPresetRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<GetCurrentPresetResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/GetCurrentPreset", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "GetCurrentPreset",
                    request,
                    () => new GetCurrentPresetResponse(),
                    cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetCurrentPresetResponse> GetCurrentPresetAsync(string VideoSourceToken, System.Threading.CancellationToken cancellationToken = default) {
            GetCurrentPresetRequest request = new GetCurrentPresetRequest();
            request.VideoSourceToken = VideoSourceToken;
            return this.GetCurrentPresetAsync(request, cancellationToken);
        }
        
        /// <summary>
        /// Follows the same pattern, with SetCurrentPreset as both the action suffix and the
        /// element name.
        /// </summary>
        public System.Threading.Tasks.Task<SetCurrentPresetResponse> SetCurrentPresetAsync(SetCurrentPresetRequest request, System.Threading.CancellationToken cancellationToken = default) {
            return base.InvokeAsync<SetCurrentPresetResponse>(
                    "http://www.onvif.org/ver20/imaging/wsdl/SetCurrentPreset", 
                    "http://www.onvif.org/ver20/imaging/wsdl", 
                    "SetCurrentPreset",
                    request,
                    () => new SetCurrentPresetResponse(),
                    cancellationToken);
        }
        
        /// <summary>
        /// Sets both the video source token and the preset token on the request before delegating.
        /// </summary>
        public System.Threading.Tasks.Task<SetCurrentPresetResponse> SetCurrentPresetAsync(string VideoSourceToken, string PresetToken, System.Threading.CancellationToken cancellationToken = default) {
            SetCurrentPresetRequest request = new SetCurrentPresetRequest();
            request.VideoSourceToken = VideoSourceToken;
            request.PresetToken = PresetToken;
            return this.SetCurrentPresetAsync(request, cancellationToken);
        }
    }
}
