/*
 * Wraps the authorization server configuration operations (get, create, set and delete) as async
 * SOAP calls on the shared client base. Each operation has two overloads. The first takes a ready
 * request object and calls InvokeAsync directly. The second builds the request from plain
 * arguments and forwards it to the first, so every call of one operation reaches the same
 * InvokeAsync line. The action URI passed is always the service namespace followed by a slash and
 * the operation name. The lambda creates an empty response of the matching type.
 */
namespace SharpOnvifClient.AdvancedSecurity {
using System.Xml.Serialization;
public class AuthorizationServerClient : SharpOnvifCommon.Soap.SoapClientBase, AuthorizationServer
{
	/// <summary>
	/// Uses default OnvifClientSettings, with no user name or password given to them.
	/// </summary>
	public AuthorizationServerClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings()) { }

	/// <summary>
	/// Credentials are handed to OnvifClientSettings, and what is done with them is decided there
	/// and in the base class.
	/// </summary>
	public AuthorizationServerClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) { }

	/// <summary>
	/// Accepts any IClientSettings, so callers can supply settings that the other two constructors
	/// cannot build.
	/// </summary>
	public AuthorizationServerClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings) { }

	protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);

	/// <summary>
	/// A cancellation token left at default can never be cancelled, so the call can then end only
	/// by completing or failing.
	/// </summary>
	public System.Threading.Tasks.Task<GetAuthorizationServerConfigurationsResponse> GetAuthorizationServerConfigurationsAsync(GetAuthorizationServerConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<GetAuthorizationServerConfigurationsResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAuthorizationServerConfigurations", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetAuthorizationServerConfigurations", request, () => new GetAuthorizationServerConfigurationsResponse(), cancellationToken);

	/// <summary>
	/// Builds the request from Token and forwards it, so this overload adds no behaviour beyond the
	/// request-taking one.
	/// </summary>
	public System.Threading.Tasks.Task<GetAuthorizationServerConfigurationsResponse> GetAuthorizationServerConfigurationsAsync(string Token, System.Threading.CancellationToken cancellationToken = default)
	=> GetAuthorizationServerConfigurationsAsync(new GetAuthorizationServerConfigurationsRequest(Token), cancellationToken);

	public System.Threading.Tasks.Task<CreateAuthorizationServerConfigurationResponse> CreateAuthorizationServerConfigurationAsync(CreateAuthorizationServerConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<CreateAuthorizationServerConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateAuthorizationServerConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CreateAuthorizationServerConfiguration", request, () => new CreateAuthorizationServerConfigurationResponse(), cancellationToken);

	public System.Threading.Tasks.Task<CreateAuthorizationServerConfigurationResponse> CreateAuthorizationServerConfigurationAsync(AuthorizationServerConfigurationData Configuration, System.Threading.CancellationToken cancellationToken = default)
	=> CreateAuthorizationServerConfigurationAsync(new CreateAuthorizationServerConfigurationRequest(Configuration), cancellationToken);

	public System.Threading.Tasks.Task<SetAuthorizationServerConfigurationResponse> SetAuthorizationServerConfigurationAsync(SetAuthorizationServerConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<SetAuthorizationServerConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/SetAuthorizationServerConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "SetAuthorizationServerConfiguration", request, () => new SetAuthorizationServerConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Unlike the Create overload, which takes AuthorizationServerConfigurationData, this one takes
	/// an AuthorizationServerConfiguration.
	/// </summary>
	public System.Threading.Tasks.Task<SetAuthorizationServerConfigurationResponse> SetAuthorizationServerConfigurationAsync(AuthorizationServerConfiguration Configuration, System.Threading.CancellationToken cancellationToken = default)
	=> SetAuthorizationServerConfigurationAsync(new SetAuthorizationServerConfigurationRequest(Configuration), cancellationToken);

	public System.Threading.Tasks.Task<DeleteAuthorizationServerConfigurationResponse> DeleteAuthorizationServerConfigurationAsync(DeleteAuthorizationServerConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<DeleteAuthorizationServerConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteAuthorizationServerConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DeleteAuthorizationServerConfiguration", request, () => new DeleteAuthorizationServerConfigurationResponse(), cancellationToken);

	/// <summary>
	/// The token names the configuration to delete and is passed to the
	/// DeleteAuthorizationServerConfigurationRequest constructor before forwarding.
	/// </summary>
	public System.Threading.Tasks.Task<DeleteAuthorizationServerConfigurationResponse> DeleteAuthorizationServerConfigurationAsync(string Token, System.Threading.CancellationToken cancellationToken = default)
	=> DeleteAuthorizationServerConfigurationAsync(new DeleteAuthorizationServerConfigurationRequest(Token), cancellationToken);


}
}
