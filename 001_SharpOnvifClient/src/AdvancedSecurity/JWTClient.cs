/*
 * Calls the ONVIF advanced-security JWT configuration operations over SOAP. Each request-taking
 * method passes InvokeAsync the SOAP action, the request element's namespace and name, the
 * request, and a factory that makes a fresh response object. The shorter overloads only build the
 * request and delegate. ResolveXmlType supplies the mapping from XML namespace and name to
 * contract type by deferring to XmlTypeFactory.
 */
using System.Threading;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using System.Threading.Tasks;
using SharpOnvifClient.AdvancedSecurity;

namespace SharpOnvifClient.AdvancedSecurity
{
    public class JWTClient : SoapClientBase, JWT
    { 
        /// <summary>
        /// The endpoint-only constructor uses default settings, while this overload wraps the user
        /// name and password in new OnvifClientSettings.
        /// </summary>
        public JWTClient(string endpointUri) : base(endpointUri, new OnvifClientSettings()) { }
        public JWTClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password)) { }
        public JWTClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings) { }

        /// <summary>
        /// Returns whatever XmlTypeFactory.Create gives for the pair, and the nullable return type
        /// allows no match.
        /// </summary>
        protected override XmlContract? ResolveXmlType(string ns, string name)
            => XmlTypeFactory.Create(ns, name);

		/// <summary>
		/// The action URI is the request namespace followed by the operation name, the same pattern
		/// the Set call uses.
		/// </summary>
		public Task<GetJWTConfigurationResponse> GetJWTConfigurationAsync(GetJWTConfigurationRequest request, CancellationToken cancellationToken = default)
            => InvokeAsync(
                action: "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetJWTConfiguration", 
                requestNs: "http://www.onvif.org/ver10/advancedsecurity/wsdl", 
                requestName: "GetJWTConfiguration", 
                request: request, 
                responseFactory: () => new GetJWTConfigurationResponse(),
                cancellationToken: cancellationToken);

        public Task<GetJWTConfigurationResponse> GetJWTConfigurationAsync(CancellationToken cancellationToken = default)
            => GetJWTConfigurationAsync(new GetJWTConfigurationRequest(), cancellationToken);

		public Task<SetJWTConfigurationResponse> SetJWTConfigurationAsync(SetJWTConfigurationRequest request, CancellationToken cancellationToken = default)
            => InvokeAsync(
                action: "http://www.onvif.org/ver10/advancedsecurity/wsdl/SetJWTConfiguration", 
                requestNs: "http://www.onvif.org/ver10/advancedsecurity/wsdl", 
                requestName: "SetJWTConfiguration", 
                request: request, 
                responseFactory: () => new SetJWTConfigurationResponse(),
                cancellationToken: cancellationToken);

        /// <summary>
        /// Wraps the configuration in a new SetJWTConfigurationRequest, so callers need not build
        /// the request themselves.
        /// </summary>
        public Task<SetJWTConfigurationResponse> SetJWTConfigurationAsync(JWTConfiguration Configuration, CancellationToken cancellationToken = default)
            => SetJWTConfigurationAsync(new SetJWTConfigurationRequest(Configuration), cancellationToken);
    }
}
