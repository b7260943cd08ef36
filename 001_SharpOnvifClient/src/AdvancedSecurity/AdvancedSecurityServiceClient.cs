/*
 * Exposes the advanced security capabilities query as an async SOAP call on the shared client
 * base. The call passes an action URI (the service namespace, a slash and the operation name),
 * that namespace, the operation name, the request, and a lambda that creates an empty response.
 */
namespace SharpOnvifClient.AdvancedSecurity {
using System.Xml.Serialization;
public class AdvancedSecurityServiceClient : SharpOnvifCommon.Soap.SoapClientBase, AdvancedSecurityService
{
	public AdvancedSecurityServiceClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings()) { }

	public AdvancedSecurityServiceClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) { }

	public AdvancedSecurityServiceClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings) { }

	/// <summary>
	/// Element names in replies are mapped to contract types through this namespace's
	/// XmlTypeFactory.
	/// </summary>
	protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);

	public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);

	/// <summary>
	/// The parameterless form sends a new empty request through the overload above.
	/// </summary>
	public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default)
	=> GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);


}
}
