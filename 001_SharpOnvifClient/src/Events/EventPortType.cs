/*
 * Declares the asynchronous operations of the event service: service capabilities, pull-point
 * subscriptions, event properties and event brokers. Every operation comes as two overloads, one
 * taking a request object and one taking plain arguments or none. Each overload accepts an
 * optional CancellationToken that defaults to none. The interface fixes only these signatures, and
 * each task yields the matching response type.
 */
namespace SharpOnvifClient.Events;

using SharpOnvifCommon.Onvif;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

/// <summary>
/// Entry point of the EventPortType
/// </summary>
public interface EventPortType
{
    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
    public Task<CreatePullPointSubscriptionResponse> CreatePullPointSubscriptionAsync(CreatePullPointSubscriptionRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// InitialTerminationTime is passed as a string here, so the type system does not check its
    /// format.
    /// </summary>
    public Task<CreatePullPointSubscriptionResponse> CreatePullPointSubscriptionAsync(FilterType Filter, string InitialTerminationTime, CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy, XmlElement[] Any, CancellationToken cancellationToken = default);
    public Task<GetEventPropertiesResponse> GetEventPropertiesAsync(GetEventPropertiesRequest request, CancellationToken cancellationToken = default);
    public Task<GetEventPropertiesResponse> GetEventPropertiesAsync(CancellationToken cancellationToken = default);
    public Task<AddEventBrokerResponse> AddEventBrokerAsync(AddEventBrokerRequest request, CancellationToken cancellationToken = default);
    public Task<AddEventBrokerResponse> AddEventBrokerAsync(EventBrokerConfig EventBroker, CancellationToken cancellationToken = default);
    public Task<DeleteEventBrokerResponse> DeleteEventBrokerAsync(DeleteEventBrokerRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deleting and listing brokers both take a single Address string in their short overloads.
    /// </summary>
    public Task<DeleteEventBrokerResponse> DeleteEventBrokerAsync(string Address, CancellationToken cancellationToken = default);
    public Task<GetEventBrokersResponse> GetEventBrokersAsync(GetEventBrokersRequest request, CancellationToken cancellationToken = default);
    public Task<GetEventBrokersResponse> GetEventBrokersAsync(string Address, CancellationToken cancellationToken = default);
}
