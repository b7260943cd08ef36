/*
 * Wraps the Dot1X operations as async SOAP calls on the shared client base. Stored configurations
 * are added, listed, read and deleted by Dot1XID. Separate calls set, get and delete a network
 * interface's Dot1X configuration by its token. Each operation pairs a request-taking overload
 * that calls InvokeAsync with one that builds the request from plain arguments and forwards to it.
 * Every call passes the same service namespace, an action URI made of that namespace, a slash and
 * the operation name, and a lambda creating an empty response of the matching type.
 */
namespace SharpOnvifClient.AdvancedSecurity {
using System.Xml.Serialization;
/// <summary>
/// Implements Dot1X by forwarding each operation to the inherited InvokeAsync. The class declares
/// no fields, so it keeps nothing beyond what the base class keeps from the constructor arguments.
/// </summary>
public class Dot1XClient : SharpOnvifCommon.Soap.SoapClientBase, Dot1X
{
	/// <summary>
	/// The constructors match those of the other service clients: default settings, a user name and
	/// password, or a ready IClientSettings.
	/// </summary>
	public Dot1XClient(string endpointUri) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings()) { }

	public Dot1XClient(string endpointUri, string userName, string password) : base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) { }

	public Dot1XClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : base(endpointUri, settings) { }

	/// <summary>
	/// Replies are turned into contract objects by asking this namespace's XmlTypeFactory for the
	/// type that matches each namespace and element name.
	/// </summary>
	protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);

	/// <summary>
	/// When adding an operation, keep the action URI suffix and the operation name string equal, as
	/// every call here does, because the compiler checks neither string.
	/// </summary>
	public System.Threading.Tasks.Task<AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(AddDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<AddDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/AddDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "AddDot1XConfiguration", request, () => new AddDot1XConfigurationResponse(), cancellationToken);

	public System.Threading.Tasks.Task<AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration, System.Threading.CancellationToken cancellationToken = default)
	=> AddDot1XConfigurationAsync(new AddDot1XConfigurationRequest(Dot1XConfiguration), cancellationToken);

	public System.Threading.Tasks.Task<GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync(GetAllDot1XConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<GetAllDot1XConfigurationsResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllDot1XConfigurations", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetAllDot1XConfigurations", request, () => new GetAllDot1XConfigurationsResponse(), cancellationToken);

	/// <summary>
	/// GetAll takes no arguments, so this overload just sends an empty request.
	/// </summary>
	public System.Threading.Tasks.Task<GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync(System.Threading.CancellationToken cancellationToken = default)
	=> GetAllDot1XConfigurationsAsync(new GetAllDot1XConfigurationsRequest(), cancellationToken);

	public System.Threading.Tasks.Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(GetDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<GetDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetDot1XConfiguration", request, () => new GetDot1XConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Dot1XID selects one stored configuration, and the same kind of ID is taken by the delete
	/// call and the network interface set call.
	/// </summary>
	public System.Threading.Tasks.Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(string Dot1XID, System.Threading.CancellationToken cancellationToken = default)
	=> GetDot1XConfigurationAsync(new GetDot1XConfigurationRequest(Dot1XID), cancellationToken);

	public System.Threading.Tasks.Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<DeleteDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DeleteDot1XConfiguration", request, () => new DeleteDot1XConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Deleting takes the same Dot1XID string as the get call above.
	/// </summary>
	public System.Threading.Tasks.Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string Dot1XID, System.Threading.CancellationToken cancellationToken = default)
	=> DeleteDot1XConfigurationAsync(new DeleteDot1XConfigurationRequest(Dot1XID), cancellationToken);

	public System.Threading.Tasks.Task<SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(SetNetworkInterfaceDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<SetNetworkInterfaceDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/SetNetworkInterfaceDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "SetNetworkInterfaceDot1XConfiguration", request, () => new SetNetworkInterfaceDot1XConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Both arguments are strings, so swapping them still compiles. The token comes first and
	/// Dot1XID second, in the order the request constructor receives them.
	/// </summary>
	public System.Threading.Tasks.Task<SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(string token, string Dot1XID, System.Threading.CancellationToken cancellationToken = default)
	=> SetNetworkInterfaceDot1XConfigurationAsync(new SetNetworkInterfaceDot1XConfigurationRequest(token, Dot1XID), cancellationToken);

	public System.Threading.Tasks.Task<GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(GetNetworkInterfaceDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<GetNetworkInterfaceDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/GetNetworkInterfaceDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "GetNetworkInterfaceDot1XConfiguration", request, () => new GetNetworkInterfaceDot1XConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Only the token is sent here, unlike the set call, which also needs a Dot1XID.
	/// </summary>
	public System.Threading.Tasks.Task<GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(string token, System.Threading.CancellationToken cancellationToken = default)
	=> GetNetworkInterfaceDot1XConfigurationAsync(new GetNetworkInterfaceDot1XConfigurationRequest(token), cancellationToken);

	public System.Threading.Tasks.Task<DeleteNetworkInterfaceDot1XConfigurationResponse> DeleteNetworkInterfaceDot1XConfigurationAsync(DeleteNetworkInterfaceDot1XConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default)
	=> InvokeAsync<DeleteNetworkInterfaceDot1XConfigurationResponse>("http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteNetworkInterfaceDot1XConfiguration", "http://www.onvif.org/ver10/advancedsecurity/wsdl", "DeleteNetworkInterfaceDot1XConfiguration", request, () => new DeleteNetworkInterfaceDot1XConfigurationResponse(), cancellationToken);

	/// <summary>
	/// Builds the request from the token alone and forwards it to the overload above.
	/// </summary>
	public System.Threading.Tasks.Task<DeleteNetworkInterfaceDot1XConfigurationResponse> DeleteNetworkInterfaceDot1XConfigurationAsync(string token, System.Threading.CancellationToken cancellationToken = default)
	=> DeleteNetworkInterfaceDot1XConfigurationAsync(new DeleteNetworkInterfaceDot1XConfigurationRequest(token), cancellationToken);


}
}
