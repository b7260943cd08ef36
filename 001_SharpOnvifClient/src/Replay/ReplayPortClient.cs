/*
 * Exposes the replay service operations as asynchronous calls built on a SOAP client base. Each
 * operation has a request-taking method that passes the base a SOAP action string, the service
 * namespace, the operation name, the request, the cancellation token and a factory for a fresh
 * response object. Each operation also has a convenience overload that builds the request from
 * plain arguments, or from defaults, and forwards to that method. The base calls ResolveXmlType
 * when it needs a contract instance for an XML type name and namespace.
 */
namespace SharpOnvifClient.Replay;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
public class ReplayPortClient : SharpOnvifCommon.Soap.SoapClientBase, ReplayPort {

    /// <summary>
    /// Without credentials the client uses default settings. The second constructor builds settings
    /// from a user name and password, and the third takes a prepared settings object as given.
    /// </summary>
    public ReplayPortClient(string endpointUri) : 
            base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings()) {
    }

    public ReplayPortClient(string endpointUri, string userName, string password) : 
            base(endpointUri, new SharpOnvifCommon.Soap.OnvifClientSettings(userName, password)) {
    }

    public ReplayPortClient(string endpointUri, SharpOnvifCommon.Soap.IClientSettings settings) : 
            base(endpointUri, settings) {
    }

    /// <summary>
    /// Delegates the mapping to the XmlTypeFactory of this namespace. The client adds no mapping of
    /// its own, so type registrations belong in that factory, not here.
    /// </summary>
    protected override SharpOnvifCommon.Xml.XmlContract ResolveXmlType(string ns, string name) {
        return XmlTypeFactory.Create(ns, name);
    }

    public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default) {
        // The action string is the namespace string followed by a slash and the operation name,
        // and every operation below follows the same pattern. A new operation must keep the
        // action, namespace, operation name and response type consistent with each other.
        return this.InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/replay/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/replay/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
    }

    public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default) {
        // Sends a request built with its parameterless constructor and passes the token through
        // unchanged.
        return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
    }

    public System.Threading.Tasks.Task<GetReplayUriResponse> GetReplayUriAsync(GetReplayUriRequest request, System.Threading.CancellationToken cancellationToken = default) {
        return this.InvokeAsync<GetReplayUriResponse>("http://www.onvif.org/ver10/replay/wsdl/GetReplayUri", "http://www.onvif.org/ver10/replay/wsdl", "GetReplayUri", request, () => new GetReplayUriResponse(), cancellationToken);
    }

    public System.Threading.Tasks.Task<GetReplayUriResponse> GetReplayUriAsync(SharpOnvifCommon.Onvif.StreamSetup StreamSetup, string RecordingToken, System.Threading.CancellationToken cancellationToken = default) {
        // The two arguments become the request's fields in the order StreamSetup then
        // RecordingToken, matching the request constructor's parameter order.
        return GetReplayUriAsync(new GetReplayUriRequest(StreamSetup, RecordingToken), cancellationToken);
    }

    public System.Threading.Tasks.Task<GetReplayConfigurationResponse> GetReplayConfigurationAsync(GetReplayConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default) {
        return this.InvokeAsync<GetReplayConfigurationResponse>("http://www.onvif.org/ver10/replay/wsdl/GetReplayConfiguration", "http://www.onvif.org/ver10/replay/wsdl", "GetReplayConfiguration", request, () => new GetReplayConfigurationResponse(), cancellationToken);
    }

    public System.Threading.Tasks.Task<GetReplayConfigurationResponse> GetReplayConfigurationAsync(System.Threading.CancellationToken cancellationToken = default) {
        // Like the capabilities overload, this sends a request built with the parameterless
        // constructor.
        return GetReplayConfigurationAsync(new GetReplayConfigurationRequest(), cancellationToken);
    }

    public System.Threading.Tasks.Task<SetReplayConfigurationResponse> SetReplayConfigurationAsync(SetReplayConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default) {
        return this.InvokeAsync<SetReplayConfigurationResponse>("http://www.onvif.org/ver10/replay/wsdl/SetReplayConfiguration", "http://www.onvif.org/ver10/replay/wsdl", "SetReplayConfiguration", request, () => new SetReplayConfigurationResponse(), cancellationToken);
    }

    public System.Threading.Tasks.Task<SetReplayConfigurationResponse> SetReplayConfigurationAsync(SharpOnvifCommon.Onvif.ReplayConfiguration Configuration, System.Threading.CancellationToken cancellationToken = default) {
        // Wraps the configuration in a request object and forwards it with the same token.
        return SetReplayConfigurationAsync(new SetReplayConfigurationRequest(Configuration), cancellationToken);
    }
}
