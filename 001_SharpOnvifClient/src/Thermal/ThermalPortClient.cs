/*
 * Implements the ThermalPort interface as a SOAP client built on SoapClientBase. Each ONVIF
 * thermal operation has two overloads. The first takes a ready request object and passes six
 * things to the inherited InvokeAsync: the SOAP action, the thermal service namespace, the
 * operation name, the request, a factory for an empty response, and the cancellation token. The
 * second builds the request from plain arguments and forwards it to the first, so every call
 * reaches the wire through the request-object overload. ResolveXmlType delegates lookup of XML
 * types by namespace and local name to XmlTypeFactory.
 */
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Thermal port client implementation.
    /// </summary>
    public class ThermalPortClient : SoapClientBase, ThermalPort
    {
        /// <summary>
        /// Uses a default-constructed OnvifClientSettings; no user name or password is supplied
        /// through this constructor.
        /// </summary>
        public ThermalPortClient(string endpointUri)
            : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// Wraps the user name and password in a new OnvifClientSettings. How they are applied to
        /// requests is up to those settings and the base class.
        /// </summary>
        public ThermalPortClient(string endpointUri, string userName, string password)
            : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Accepts any IClientSettings implementation and passes it to the base unchanged, together
        /// with the endpoint URI.
        /// </summary>
        public ThermalPortClient(string endpointUri, IClientSettings settings)
            : base(endpointUri, settings)
        {
        }

        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            // The namespace and local name are handed unchanged to XmlTypeFactory.Create, and its
            // result is returned as is.
            return XmlTypeFactory.Create(ns, name);
        }

        /*GetServiceCapabilities*/

        /// <summary>
        /// GetServiceCapabilities Request
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
            GetServiceCapabilitiesRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The SOAP action is the service namespace followed by the operation name, and that
            // same namespace and name are passed as the next two arguments, so the three must be
            // kept in step when editing. The factory creates a new response object each time it
            // runs, so this client holds no response instance of its own.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetServiceCapabilities",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetServiceCapabilities",
                request,
                () => new GetServiceCapabilitiesResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetServiceCapabilities overload for better user experience.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // This operation needs no arguments, so an empty request is built and the cancellation
            // token is forwarded unchanged.
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /*GetConfigurationOptions*/

        /// <summary>
        /// GetConfigurationOptions Request
        /// </summary>
        public Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(
            GetConfigurationOptionsRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Differs from the other operations only in the action suffix, the operation name and
            // the response type; every operation in this class follows this same shape.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetConfigurationOptions",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetConfigurationOptions",
                request,
                () => new GetConfigurationOptionsResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetConfigurationOptions overload for better user experience.
        /// </summary>
        public Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(
            string VideoSourceToken,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // No check is made on the video source token here. It goes straight into the request
            // constructor, and the call then follows the request-object overload.
            return GetConfigurationOptionsAsync(new GetConfigurationOptionsRequest(VideoSourceToken), cancellationToken);
        }

        /*GetConfiguration*/

        /// <summary>
        /// GetConfiguration Request
        /// </summary>
        public Task<GetConfigurationResponse> GetConfigurationAsync(
            GetConfigurationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sent with the same namespace as every thermal operation; only the action suffix, the
            // name and the response type change.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetConfiguration",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetConfiguration",
                request,
                () => new GetConfigurationResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetConfiguration overload for better user experience.
        /// </summary>
        public Task<GetConfigurationResponse> GetConfigurationAsync(
            string VideoSourceToken,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Builds the request from the single video source token and delegates to the overload
            // above.
            return GetConfigurationAsync(new GetConfigurationRequest(VideoSourceToken), cancellationToken);
        }

        /*GetConfigurations*/

        /// <summary>
        /// GetConfigurations Request
        /// </summary>
        public Task<GetConfigurationsResponse> GetConfigurationsAsync(
            GetConfigurationsRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike GetConfiguration, the convenience overload for this operation takes no video
            // source token.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetConfigurations",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetConfigurations",
                request,
                () => new GetConfigurationsResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetConfigurations overload for better user experience.
        /// </summary>
        public Task<GetConfigurationsResponse> GetConfigurationsAsync(
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // An empty request is sent, as with GetServiceCapabilities.
            return GetConfigurationsAsync(new GetConfigurationsRequest(), cancellationToken);
        }

        /*SetConfiguration*/

        /// <summary>
        /// SetConfiguration Request
        /// </summary>
        public Task<SetConfigurationResponse> SetConfigurationAsync(
            SetConfigurationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Set operations travel the same path as reads. The request alone carries the data to
            // apply, and the response is still created through the factory.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/SetConfiguration",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "SetConfiguration",
                request,
                () => new SetConfigurationResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// SetConfiguration overload for better user experience.
        /// </summary>
        public Task<SetConfigurationResponse> SetConfigurationAsync(
            string VideoSourceToken,
            Configuration Configuration,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The token and the configuration are combined into one request. Nothing here checks
            // that they belong together, and this method does not reject null for either.
            return SetConfigurationAsync(new SetConfigurationRequest(VideoSourceToken, Configuration), cancellationToken);
        }

        /*GetRadiometryConfigurationOptions*/

        /// <summary>
        /// GetRadiometryConfigurationOptions Request
        /// </summary>
        public Task<GetRadiometryConfigurationOptionsResponse> GetRadiometryConfigurationOptionsAsync(
            GetRadiometryConfigurationOptionsRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Radiometry operations also use the thermal service namespace, not a separate one.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetRadiometryConfigurationOptions",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetRadiometryConfigurationOptions",
                request,
                () => new GetRadiometryConfigurationOptionsResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetRadiometryConfigurationOptions overload for better user experience.
        /// </summary>
        public Task<GetRadiometryConfigurationOptionsResponse> GetRadiometryConfigurationOptionsAsync(
            string VideoSourceToken,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same shape as the other token-only overloads: wrap the token in a request and
            // delegate.
            return GetRadiometryConfigurationOptionsAsync(new GetRadiometryConfigurationOptionsRequest(VideoSourceToken), cancellationToken);
        }

        /*GetRadiometryConfiguration*/

        /// <summary>
        /// GetRadiometryConfiguration Request
        /// </summary>
        public Task<GetRadiometryConfigurationResponse> GetRadiometryConfigurationAsync(
            GetRadiometryConfigurationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the action suffix, operation name and response factory distinguish this call
            // from GetConfiguration.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/GetRadiometryConfiguration",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "GetRadiometryConfiguration",
                request,
                () => new GetRadiometryConfigurationResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// GetRadiometryConfiguration overload for better user experience.
        /// </summary>
        public Task<GetRadiometryConfigurationResponse> GetRadiometryConfigurationAsync(
            string VideoSourceToken,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Wraps the token in a GetRadiometryConfigurationRequest and sends it through the
            // overload above.
            return GetRadiometryConfigurationAsync(new GetRadiometryConfigurationRequest(VideoSourceToken), cancellationToken);
        }

        /*SetRadiometryConfiguration*/

        /// <summary>
        /// SetRadiometryConfiguration Request
        /// </summary>
        public Task<SetRadiometryConfigurationResponse> SetRadiometryConfigurationAsync(
            SetRadiometryConfigurationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Follows SetConfiguration's path, with a radiometry request and response type in
            // place of the plain ones.
            return InvokeAsync(
                "http://www.onvif.org/ver10/thermal/wsdl/SetRadiometryConfiguration",
                "http://www.onvif.org/ver10/thermal/wsdl",
                "SetRadiometryConfiguration",
                request,
                () => new SetRadiometryConfigurationResponse(),
                cancellationToken
            );
        }

        /// <summary>
        /// SetRadiometryConfiguration overload for better user experience.
        /// </summary>
        public Task<SetRadiometryConfigurationResponse> SetRadiometryConfigurationAsync(
            string VideoSourceToken,
            RadiometryConfiguration Configuration,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes a RadiometryConfiguration rather than the Configuration type used by
            // SetConfigurationAsync, so passing the wrong one fails at compile time.
            return SetRadiometryConfigurationAsync(new SetRadiometryConfigurationRequest(VideoSourceToken, Configuration), cancellationToken);
        }
    }
}
