/*
 * Exposes the ONVIF event service operations as asynchronous calls on top of SoapClientBase. Each
 * operation has two overloads. The request overload passes InvokeAsync the SOAP action string, the
 * events namespace, the body element name, the request and a factory for an empty response object.
 * The convenience overload builds the request from separate values and forwards to the request
 * overload, so each action string appears only once. The three constructors differ only in how the
 * IClientSettings given to the base is made.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class EventPortTypeClient : SoapClientBase, EventPortType
{
    /// <summary>
    /// Settings come from the parameterless OnvifClientSettings constructor, so this client
    /// supplies no user name or password.
    /// </summary>
    public EventPortTypeClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    /// <summary>
    /// The user name and password go only into a new OnvifClientSettings; this class declares no
    /// fields that keep them.
    /// </summary>
    public EventPortTypeClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public EventPortTypeClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    /// <summary>
    /// The name mapping lives in XmlTypeFactory, and every client in this folder calls it the same
    /// way, so they all resolve response names alike.
    /// </summary>
    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
        GetServiceCapabilitiesRequest request,
        CancellationToken cancellationToken = default)
    {
        // The action string is the port type path followed by the operation name and the suffix
        // Request. For example, GetServiceCapabilities gives
        // .../EventPortType/GetServiceCapabilitiesRequest.
        return InvokeAsync<GetServiceCapabilitiesResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetServiceCapabilitiesRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "GetServiceCapabilities",
            request,
            () => new GetServiceCapabilitiesResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Sends a newly constructed GetServiceCapabilitiesRequest with no values set by this method.
    /// </summary>
    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(
        CancellationToken cancellationToken = default)
    {
        return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
    }

    public Task<CreatePullPointSubscriptionResponse> CreatePullPointSubscriptionAsync(
        CreatePullPointSubscriptionRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<CreatePullPointSubscriptionResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/CreatePullPointSubscriptionRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "CreatePullPointSubscription",
            request,
            () => new CreatePullPointSubscriptionResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Arguments go to the CreatePullPointSubscriptionRequest constructor in the order Filter,
    /// InitialTerminationTime, SubscriptionPolicy, Any. InitialTerminationTime stays a string and
    /// is not parsed or checked here.
    /// </summary>
    public Task<CreatePullPointSubscriptionResponse> CreatePullPointSubscriptionAsync(
        FilterType Filter,
        string InitialTerminationTime,
        CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return CreatePullPointSubscriptionAsync(new CreatePullPointSubscriptionRequest(Filter, InitialTerminationTime, SubscriptionPolicy, Any), cancellationToken);
    }

    public Task<GetEventPropertiesResponse> GetEventPropertiesAsync(
        GetEventPropertiesRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetEventPropertiesResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetEventPropertiesRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "GetEventProperties",
            request,
            () => new GetEventPropertiesResponse(),
            cancellationToken);
    }

    public Task<GetEventPropertiesResponse> GetEventPropertiesAsync(
        CancellationToken cancellationToken = default)
    {
        return GetEventPropertiesAsync(new GetEventPropertiesRequest(), cancellationToken);
    }

    public Task<AddEventBrokerResponse> AddEventBrokerAsync(
        AddEventBrokerRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<AddEventBrokerResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/AddEventBrokerRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "AddEventBroker",
            request,
            () => new AddEventBrokerResponse(),
            cancellationToken);
    }

    /// <summary>
    /// The single EventBrokerConfig goes through the AddEventBrokerRequest constructor, which
    /// stores it as the EventBroker element.
    /// </summary>
    public Task<AddEventBrokerResponse> AddEventBrokerAsync(
        EventBrokerConfig EventBroker,
        CancellationToken cancellationToken = default)
    {
        return AddEventBrokerAsync(new AddEventBrokerRequest(EventBroker), cancellationToken);
    }

    public Task<DeleteEventBrokerResponse> DeleteEventBrokerAsync(
        DeleteEventBrokerRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<DeleteEventBrokerResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/DeleteEventBrokerRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "DeleteEventBroker",
            request,
            () => new DeleteEventBrokerResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Only the Address string identifies the broker to delete, and this method does not check it
    /// for null or empty.
    /// </summary>
    public Task<DeleteEventBrokerResponse> DeleteEventBrokerAsync(
        string Address,
        CancellationToken cancellationToken = default)
    {
        return DeleteEventBrokerAsync(new DeleteEventBrokerRequest(Address), cancellationToken);
    }

    public Task<GetEventBrokersResponse> GetEventBrokersAsync(
        GetEventBrokersRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetEventBrokersResponse>(
            "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetEventBrokersRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "GetEventBrokers",
            request,
            () => new GetEventBrokersResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Takes the same single Address argument as DeleteEventBrokerAsync and also leaves it
    /// unchecked.
    /// </summary>
    public Task<GetEventBrokersResponse> GetEventBrokersAsync(
        string Address,
        CancellationToken cancellationToken = default)
    {
        return GetEventBrokersAsync(new GetEventBrokersRequest(Address), cancellationToken);
    }
}
