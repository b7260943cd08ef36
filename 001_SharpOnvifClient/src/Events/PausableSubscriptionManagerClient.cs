/*
 * Client for the WS-BaseNotification PausableSubscriptionManager port, used to renew, cancel,
 * pause and resume a subscription. Every operation sends its action under the
 * bw-2/PausableSubscriptionManager path with the b-2 body namespace. Each operation also has a
 * convenience overload that builds the request and forwards to the request overload. Each client
 * is constructed with a single endpointUri, and no operation takes another address.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class PausableSubscriptionManagerClient : SoapClientBase, PausableSubscriptionManager
{
    public PausableSubscriptionManagerClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public PausableSubscriptionManagerClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public PausableSubscriptionManagerClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task<RenewResponse> RenewAsync(
        RenewRequest request,
        CancellationToken cancellationToken = default)
    {
        // The action path here is .../PausableSubscriptionManager/RenewRequest, while the body
        // element is Renew as in SubscriptionManagerClient.
        return InvokeAsync<RenewResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/RenewRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Renew",
            request,
            () => new RenewResponse(),
            cancellationToken);
    }

    /// <summary>
    /// TerminationTime is a string and goes to RenewRequest unparsed; Any carries extra XML
    /// elements.
    /// </summary>
    public Task<RenewResponse> RenewAsync(
        string TerminationTime,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return RenewAsync(new RenewRequest(TerminationTime, Any), cancellationToken);
    }

    public Task<UnsubscribeResponse> UnsubscribeAsync(
        UnsubscribeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Unsubscribe here uses this port's own PausableSubscriptionManager path.
        // PullPointSubscriptionClient and SubscriptionManagerClient send it under the
        // SubscriptionManager path instead.
        return InvokeAsync<UnsubscribeResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/UnsubscribeRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Unsubscribe",
            request,
            () => new UnsubscribeResponse(),
            cancellationToken);
    }

    public Task<UnsubscribeResponse> UnsubscribeAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return UnsubscribeAsync(new UnsubscribeRequest(Any), cancellationToken);
    }

    public Task<PauseSubscriptionResponse> PauseSubscriptionAsync(
        PauseSubscriptionRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<PauseSubscriptionResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/PauseSubscriptionRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "PauseSubscription",
            request,
            () => new PauseSubscriptionResponse(),
            cancellationToken);
    }

    /// <summary>
    /// PauseSubscription takes no values other than the Any extension array.
    /// </summary>
    public Task<PauseSubscriptionResponse> PauseSubscriptionAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return PauseSubscriptionAsync(new PauseSubscriptionRequest(Any), cancellationToken);
    }

    /// <summary>
    /// Has the same argument shape as PauseSubscriptionAsync; only the action, element name and
    /// response type differ.
    /// </summary>
    public Task<ResumeSubscriptionResponse> ResumeSubscriptionAsync(
        ResumeSubscriptionRequest request,
        CancellationToken cancellationToken = default)
    {
        return InvokeAsync<ResumeSubscriptionResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/ResumeSubscriptionRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "ResumeSubscription",
            request,
            () => new ResumeSubscriptionResponse(),
            cancellationToken);
    }

    public Task<ResumeSubscriptionResponse> ResumeSubscriptionAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return ResumeSubscriptionAsync(new ResumeSubscriptionRequest(Any), cancellationToken);
    }
}
