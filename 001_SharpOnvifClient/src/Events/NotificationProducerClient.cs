/*
 * Client for the WS-BaseNotification NotificationProducer port, offering Subscribe and
 * GetCurrentMessage over SoapClientBase. Each request overload gives InvokeAsync the OASIS action
 * string, the b-2 body namespace, the element name and a response factory. A matching convenience
 * overload assembles the request and forwards to it. Names in responses are resolved through
 * XmlTypeFactory.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class NotificationProducerClient : SoapClientBase, NotificationProducer
{
    public NotificationProducerClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public NotificationProducerClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public NotificationProducerClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task<SubscribeResponse> SubscribeAsync(
        SubscribeRequest request,
        CancellationToken cancellationToken = default)
    {
        // The action path (.../NotificationProducer/SubscribeRequest) and the body element name
        // (Subscribe) are separate arguments. They are kept in step only by hand.
        return InvokeAsync<SubscribeResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/NotificationProducer/SubscribeRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Subscribe",
            request,
            () => new SubscribeResponse(),
            cancellationToken);
    }

    /// <summary>
    /// All five values go to the SubscribeRequest constructor in this order. InitialTerminationTime
    /// is forwarded as a string without parsing.
    /// </summary>
    public Task<SubscribeResponse> SubscribeAsync(
        EndpointReferenceType ConsumerReference,
        FilterType Filter,
        string InitialTerminationTime,
        SubscribeSubscriptionPolicy SubscriptionPolicy,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return SubscribeAsync(new SubscribeRequest(ConsumerReference, Filter, InitialTerminationTime, SubscriptionPolicy, Any), cancellationToken);
    }

    public Task<GetCurrentMessageResponse> GetCurrentMessageAsync(
        GetCurrentMessageRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetCurrentMessageResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/NotificationProducer/GetCurrentMessageRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "GetCurrentMessage",
            request,
            () => new GetCurrentMessageResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Topic and Any go straight to GetCurrentMessageRequest; no topic expression is checked here.
    /// </summary>
    public Task<GetCurrentMessageResponse> GetCurrentMessageAsync(
        TopicExpressionType Topic,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return GetCurrentMessageAsync(new GetCurrentMessageRequest(Topic, Any), cancellationToken);
    }
}
