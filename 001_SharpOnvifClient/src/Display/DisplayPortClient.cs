/*
 * Exposes each display service operation as an async method that hands a request contract to the
 * inherited InvokeAsync. With it go the operation's SOAP action, its namespace and element name, a
 * factory for an empty response, and the cancellation token. Most operations have two entry
 * points. One takes a prepared request, and a convenience overload builds that request from plain
 * arguments and forwards to it, so the action strings appear only once per operation. The endpoint
 * and settings go to SoapClientBase when the client is constructed, and ResolveXmlType maps a
 * namespace and name to a contract through XmlTypeFactory.
 */
#pragma warning disable 1591

namespace SharpOnvifClient.Display {
    using System.Threading;
    using System.Threading.Tasks;
    
    
    public class DisplayPortClient : global::SharpOnvifCommon.Soap.SoapClientBase, DisplayPort {
        
        /// <summary>
        /// With only an endpoint, a default OnvifClientSettings with no user name or password is
        /// passed to the base.
        /// </summary>
        public DisplayPortClient(string endpointUri) : 
                base(endpointUri, new global::SharpOnvifCommon.Soap.OnvifClientSettings()) {
        }
        
        /// <summary>
        /// Builds OnvifClientSettings from the user name and password, so callers that only need
        /// credentials don't construct settings themselves.
        /// </summary>
        public DisplayPortClient(string endpointUri, string userName, string password) : 
                base(endpointUri, new global::SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) {
        }
        
        /// <summary>
        /// Accepts any IClientSettings, for callers that need settings beyond a user name and
        /// password.
        /// </summary>
        public DisplayPortClient(string endpointUri, global::SharpOnvifCommon.Soap.IClientSettings settings) : 
                base(endpointUri, settings) {
        }
        
        /// <summary>
        /// Override point for turning a namespace and local name into a contract instance. Every
        /// lookup is delegated to XmlTypeFactory.Create with the same two values.
        /// </summary>
        protected override global::SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) {
            return XmlTypeFactory.Create(ns, name);
        }
        
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            // The action URI is the service namespace plus "/" and the operation name, e.g. the
            // display namespace followed by /GetServiceCapabilities. The namespace and name passed
            // next identify the body element, and the lambda supplies a fresh response object for
            // each call.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/display/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/display/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Sends a GetServiceCapabilitiesRequest built with no arguments, since the caller has
        /// nothing to set on it.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }
        
        public Task<GetLayoutResponse> GetLayoutAsync(GetLayoutRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<GetLayoutResponse>("http://www.onvif.org/ver10/display/wsdl/GetLayout", "http://www.onvif.org/ver10/display/wsdl", "GetLayout", request, () => new GetLayoutResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Builds the request from VideoOutput and Any and forwards it, so the SOAP details live
        /// only in the overload above.
        /// </summary>
        public Task<GetLayoutResponse> GetLayoutAsync(string VideoOutput, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return GetLayoutAsync(new GetLayoutRequest(VideoOutput, Any), cancellationToken);
        }

        public Task<SetLayoutResponse> SetLayoutAsync(SetLayoutRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<SetLayoutResponse>("http://www.onvif.org/ver10/display/wsdl/SetLayout", "http://www.onvif.org/ver10/display/wsdl", "SetLayout", request, () => new SetLayoutResponse(), cancellationToken);
        }
        
        /// <summary>
        /// The Layout object is placed into the request by reference, between VideoOutput and Any.
        /// </summary>
        public Task<SetLayoutResponse> SetLayoutAsync(string VideoOutput, global::SharpOnvifCommon.Onvif.Layout Layout, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return SetLayoutAsync(new SetLayoutRequest(VideoOutput, Layout, Any), cancellationToken);
        }

        public Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(GetDisplayOptionsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<GetDisplayOptionsResponse>("http://www.onvif.org/ver10/display/wsdl/GetDisplayOptions", "http://www.onvif.org/ver10/display/wsdl", "GetDisplayOptions", request, () => new GetDisplayOptionsResponse(), cancellationToken);
        }
        
        public Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(string VideoOutput, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return GetDisplayOptionsAsync(new GetDisplayOptionsRequest(VideoOutput, Any), cancellationToken);
        }

        public Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(GetPaneConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<GetPaneConfigurationsResponse>("http://www.onvif.org/ver10/display/wsdl/GetPaneConfigurations", "http://www.onvif.org/ver10/display/wsdl", "GetPaneConfigurations", request, () => new GetPaneConfigurationsResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Returns every pane configuration for the output; GetPaneConfigurationAsync below narrows
        /// this to one pane.
        /// </summary>
        public Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(string VideoOutput, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return GetPaneConfigurationsAsync(new GetPaneConfigurationsRequest(VideoOutput, Any), cancellationToken);
        }

        public Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(GetPaneConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<GetPaneConfigurationResponse>("http://www.onvif.org/ver10/display/wsdl/GetPaneConfiguration", "http://www.onvif.org/ver10/display/wsdl", "GetPaneConfiguration", request, () => new GetPaneConfigurationResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Pane selects a single pane on the output, and its value becomes the request's second
        /// field.
        /// </summary>
        public Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(string VideoOutput, string Pane, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return GetPaneConfigurationAsync(new GetPaneConfigurationRequest(VideoOutput, Pane, Any), cancellationToken);
        }

        public Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(SetPaneConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<SetPaneConfigurationsResponse>("http://www.onvif.org/ver10/display/wsdl/SetPaneConfigurations", "http://www.onvif.org/ver10/display/wsdl", "SetPaneConfigurations", request, () => new SetPaneConfigurationsResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Unlike its neighbours, this overload takes no Any array. The request is built from
        /// VideoOutput and the PaneConfiguration array alone, so extensions can only be sent
        /// through the request-object overload.
        /// </summary>
        public Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(string VideoOutput, global::SharpOnvifCommon.Onvif.PaneConfiguration[] PaneConfiguration, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return SetPaneConfigurationsAsync(new SetPaneConfigurationsRequest(VideoOutput, PaneConfiguration), cancellationToken);
        }

        public Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(SetPaneConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<SetPaneConfigurationResponse>("http://www.onvif.org/ver10/display/wsdl/SetPaneConfiguration", "http://www.onvif.org/ver10/display/wsdl", "SetPaneConfiguration", request, () => new SetPaneConfigurationResponse(), cancellationToken);
        }
        
        public Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(string VideoOutput, global::SharpOnvifCommon.Onvif.PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return SetPaneConfigurationAsync(new SetPaneConfigurationRequest(VideoOutput, PaneConfiguration, Any), cancellationToken);
        }

        /// <summary>
        /// The response's PaneToken names the new pane, and DeletePaneConfigurationAsync takes that
        /// same kind of token.
        /// </summary>
        public Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(CreatePaneConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<CreatePaneConfigurationResponse>("http://www.onvif.org/ver10/display/wsdl/CreatePaneConfiguration", "http://www.onvif.org/ver10/display/wsdl", "CreatePaneConfiguration", request, () => new CreatePaneConfigurationResponse(), cancellationToken);
        }
        
        public Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(string VideoOutput, global::SharpOnvifCommon.Onvif.PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return CreatePaneConfigurationAsync(new CreatePaneConfigurationRequest(VideoOutput, PaneConfiguration, Any), cancellationToken);
        }

        public Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(DeletePaneConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return InvokeAsync<DeletePaneConfigurationResponse>("http://www.onvif.org/ver10/display/wsdl/DeletePaneConfiguration", "http://www.onvif.org/ver10/display/wsdl", "DeletePaneConfiguration", request, () => new DeletePaneConfigurationResponse(), cancellationToken);
        }
        
        /// <summary>
        /// VideoOutput and PaneToken together pick the pane to delete, and they are written in that
        /// order by the request's WriteXmlContent.
        /// </summary>
        public Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(string VideoOutput, string PaneToken, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) {
            return DeletePaneConfigurationAsync(new DeletePaneConfigurationRequest(VideoOutput, PaneToken, Any), cancellationToken);
        }
    }
}

#pragma warning restore 1591
