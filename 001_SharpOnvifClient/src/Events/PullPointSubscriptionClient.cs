/*
 * Client for the ONVIF PullPointSubscription port, used to read events from a subscription:
 * pulling messages, seeking by time, asking for a synchronization point and unsubscribing.
 * PullMessages, Seek and SetSynchronizationPoint use ONVIF action strings and the events
 * namespace. Each operation has a request overload, which calls InvokeAsync with a response
 * factory, and a convenience overload that builds the request and forwards to it.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class PullPointSubscriptionClient : SoapClientBase, PullPointSubscription
{
    public PullPointSubscriptionClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public PullPointSubscriptionClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public PullPointSubscriptionClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task<PullMessagesResponse> PullMessagesAsync(
        PullMessagesRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<PullMessagesResponse>(
            "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/PullMessagesRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "PullMessages",
            request,
            () => new PullMessagesResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Timeout is a string passed through unparsed, while MessageLimit is an int. The three values
    /// go to the PullMessagesRequest constructor in the order Timeout, MessageLimit, Any.
    /// </summary>
    public Task<PullMessagesResponse> PullMessagesAsync(
        string Timeout,
        int MessageLimit,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return PullMessagesAsync(new PullMessagesRequest(Timeout, MessageLimit, Any), cancellationToken);
    }

    public Task<SeekResponse> SeekAsync(
        SeekRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<SeekResponse>(
            "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/SeekRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "Seek",
            request,
            () => new SeekResponse(),
            cancellationToken);
    }

    /// <summary>
    /// UtcTime is a System.DateTime handed to SeekRequest as is, together with Reverse. This method
    /// neither converts it to UTC nor checks its Kind.
    /// </summary>
    public Task<SeekResponse> SeekAsync(
        System.DateTime UtcTime,
        bool Reverse,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return SeekAsync(new SeekRequest(UtcTime, Reverse, Any), cancellationToken);
    }

    public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(
        SetSynchronizationPointRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<SetSynchronizationPointResponse>(
            "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/SetSynchronizationPointRequest",
            "http://www.onvif.org/ver10/events/wsdl",
            "SetSynchronizationPoint",
            request,
            () => new SetSynchronizationPointResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Sends a SetSynchronizationPointRequest built with no arguments, yet still reads a typed
    /// response through the factory.
    /// </summary>
    public Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(
        CancellationToken cancellationToken = default)
    {
        return SetSynchronizationPointAsync(new SetSynchronizationPointRequest(), cancellationToken);
    }

    public Task<UnsubscribeResponse> UnsubscribeAsync(
        UnsubscribeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Unsubscribe is sent with the OASIS SubscriptionManager action even though the other
        // operations on this port are ONVIF ones.
        return InvokeAsync<UnsubscribeResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/UnsubscribeRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Unsubscribe",
            request,
            () => new UnsubscribeResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Any is the only input, so this method puts nothing else into the UnsubscribeRequest.
    /// </summary>
    public Task<UnsubscribeResponse> UnsubscribeAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return UnsubscribeAsync(new UnsubscribeRequest(Any), cancellationToken);
    }
}
