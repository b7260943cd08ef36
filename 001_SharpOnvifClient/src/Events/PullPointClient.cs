/*
 * Client for the WS-BaseNotification PullPoint port, used to fetch queued messages, destroy the
 * pull point and send Notify to it. GetMessages and DestroyPullPoint return typed responses.
 * Notify uses the InvokeAsync overload without a response factory and the NotificationConsumer
 * action string, the same call NotificationConsumerClient makes.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class PullPointClient : SoapClientBase, PullPoint
{
    public PullPointClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public PullPointClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public PullPointClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task<GetMessagesResponse> GetMessagesAsync(
        GetMessagesRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetMessagesResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PullPoint/GetMessagesRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "GetMessages",
            request,
            () => new GetMessagesResponse(),
            cancellationToken);
    }

    /// <summary>
    /// MaximumNumber is a string, not an integer, and is forwarded without conversion. Compare
    /// PullMessagesAsync, whose MessageLimit is an int.
    /// </summary>
    public Task<GetMessagesResponse> GetMessagesAsync(
        string MaximumNumber,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return GetMessagesAsync(new GetMessagesRequest(MaximumNumber, Any), cancellationToken);
    }

    public Task<DestroyPullPointResponse> DestroyPullPointAsync(
        DestroyPullPointRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<DestroyPullPointResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PullPoint/DestroyPullPointRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "DestroyPullPoint",
            request,
            () => new DestroyPullPointResponse(),
            cancellationToken);
    }

    /// <summary>
    /// There is no address parameter, so the only target is this client's endpointUri; only
    /// extension elements can be supplied.
    /// </summary>
    public Task<DestroyPullPointResponse> DestroyPullPointAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return DestroyPullPointAsync(new DestroyPullPointRequest(Any), cancellationToken);
    }

    public Task NotifyAsync(
        NotifyRequest request,
        CancellationToken cancellationToken = default)
    {
        // The action path is NotificationConsumer/Notify with no Request suffix, the same string
        // NotificationConsumerClient sends.
        return InvokeAsync(
            "http://docs.oasis-open.org/wsn/bw-2/NotificationConsumer/Notify",
            "http://docs.oasis-open.org/wsn/b-2",
            "Notify",
            request,
            cancellationToken);
    }

    public Task NotifyAsync(
        NotificationMessageHolderType[] NotificationMessage,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return NotifyAsync(new NotifyRequest(NotificationMessage, Any), cancellationToken);
    }
}
