/*
 * Calls the operations of an ONVIF analytics engine service over SOAP and hands back typed
 * response objects. Every operation has two overloads: one takes a full request object, and one
 * builds that request from loose parameters and forwards to the first. Only the first kind calls
 * the inherited InvokeAsync. Each call passes InvokeAsync an action string, the service namespace,
 * the operation name, the request, a factory for an empty response, and the cancellation token.
 * Credentials and other connection options are fixed at construction through the settings object
 * handed to the base class.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
    /// <summary>
    /// Holds no state of its own: the endpoint and settings live in SoapClientBase. Adding an
    /// operation means writing a request-object overload that calls InvokeAsync, plus any
    /// convenience overload that builds the request and forwards to it.
    /// </summary>
    public class AnalyticsEnginePortClient : SoapClientBase, AnalyticsEnginePort
    {
        /// <summary>
        /// Uses a default OnvifClientSettings built with no user name or password, so requests
        /// carry no credentials unless those defaults add some.
        /// </summary>
        public AnalyticsEnginePortClient(string endpointUri) : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// Puts the user name and password into a new OnvifClientSettings, so every call from this
        /// instance uses those credentials.
        /// </summary>
        public AnalyticsEnginePortClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Takes caller-built settings as they are, for configuration that the two convenience
        /// constructors cannot express.
        /// </summary>
        public AnalyticsEnginePortClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// The base class calls this to map an XML namespace and local name to a contract instance.
        /// Resolution is left entirely to XmlTypeFactory, so types that factory does not know are
        /// not handled here either.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }

        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            // The action string is always the namespace string followed by a slash and the
            // operation name, so a new operation must keep all three literals consistent. The
            // lambda gives InvokeAsync a fresh response object of the expected type to fill, so
            // the response class needs a parameterless constructor.
            return InvokeAsync<GetServiceCapabilitiesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"GetServiceCapabilities",
                request,
                () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// This operation's request has no parameters, so the overload only creates an empty
        /// request object.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
        {
            var request = new GetServiceCapabilitiesRequest();
            return GetServiceCapabilitiesAsync(request, cancellationToken);
        }

        public Task<GetSupportedAnalyticsModulesResponse> GetSupportedAnalyticsModulesAsync(GetSupportedAnalyticsModulesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetSupportedAnalyticsModulesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"GetSupportedAnalyticsModules",
                request,
                () => new GetSupportedAnalyticsModulesResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps the configuration token in a request object and forwards it. The token is passed
        /// on without any check, so null or empty values reach the device unchanged.
        /// </summary>
        public Task<GetSupportedAnalyticsModulesResponse> GetSupportedAnalyticsModulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            var request = new GetSupportedAnalyticsModulesRequest(ConfigurationToken);
            return GetSupportedAnalyticsModulesAsync(request, cancellationToken);
        }

        public Task<GetAnalyticsModuleOptionsResponse> GetAnalyticsModuleOptionsAsync(GetAnalyticsModuleOptionsRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAnalyticsModuleOptionsResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModuleOptions",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"GetAnalyticsModuleOptions",
                request,
                () => new GetAnalyticsModuleOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Type is the qualified XML name of the module kind whose options are wanted. Both
        /// arguments go into the request in the order its constructor expects.
        /// </summary>
        public Task<GetAnalyticsModuleOptionsResponse> GetAnalyticsModuleOptionsAsync(XmlQualifiedName Type, string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            var request = new GetAnalyticsModuleOptionsRequest(Type, ConfigurationToken);
            return GetAnalyticsModuleOptionsAsync(request, cancellationToken);
        }

        public Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<CreateAnalyticsModulesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"CreateAnalyticsModules",
                request,
                () => new CreateAnalyticsModulesResponse(), cancellationToken);
        }

        /// <summary>
        /// Passes the token and the array of module configurations straight into the request, so
        /// the caller's array is not checked here.
        /// </summary>
        public Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule, CancellationToken cancellationToken = default)
        {
            var request = new CreateAnalyticsModulesRequest(ConfigurationToken, AnalyticsModule);
            return CreateAnalyticsModulesAsync(request, cancellationToken);
        }

        public Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DeleteAnalyticsModulesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"DeleteAnalyticsModules",
                request,
                () => new DeleteAnalyticsModulesResponse(), cancellationToken);
        }

        /// <summary>
        /// Module names are passed as given, so each string must match the name of a module under
        /// that configuration.
        /// </summary>
        public Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(string ConfigurationToken, string[] AnalyticsModuleName, CancellationToken cancellationToken = default)
        {
            var request = new DeleteAnalyticsModulesRequest(ConfigurationToken, AnalyticsModuleName);
            return DeleteAnalyticsModulesAsync(request, cancellationToken);
        }

        public Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetAnalyticsModulesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"GetAnalyticsModules",
                request,
                () => new GetAnalyticsModulesResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from the configuration token alone, so it returns whatever modules
        /// that configuration holds.
        /// </summary>
        public Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
        {
            var request = new GetAnalyticsModulesRequest(ConfigurationToken);
            return GetAnalyticsModulesAsync(request, cancellationToken);
        }

        public Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ModifyAnalyticsModulesResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"ModifyAnalyticsModules",
                request,
                () => new ModifyAnalyticsModulesResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes the same parameters as the create overload, but the request is sent as
        /// ModifyAnalyticsModules.
        /// </summary>
        public Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule, CancellationToken cancellationToken = default)
        {
            var request = new ModifyAnalyticsModulesRequest(ConfigurationToken, AnalyticsModule);
            return ModifyAnalyticsModulesAsync(request, cancellationToken);
        }

        public Task<GetSupportedMetadataResponse> GetSupportedMetadataAsync(GetSupportedMetadataRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetSupportedMetadataResponse>(
                @"http://www.onvif.org/ver20/analytics/wsdl/GetSupportedMetadata",
                @"http://www.onvif.org/ver20/analytics/wsdl",
                @"GetSupportedMetadata",
                request,
                () => new GetSupportedMetadataResponse(), cancellationToken);
        }

        /// <summary>
        /// Only the qualified type name goes into the request.
        /// </summary>
        public Task<GetSupportedMetadataResponse> GetSupportedMetadataAsync(XmlQualifiedName Type, CancellationToken cancellationToken = default)
        {
            var request = new GetSupportedMetadataRequest(Type);
            return GetSupportedMetadataAsync(request, cancellationToken);
        }
    }
}
