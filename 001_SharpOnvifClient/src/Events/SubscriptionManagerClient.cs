/*
 * Client for the plain WS-BaseNotification SubscriptionManager port, limited to Renew and
 * Unsubscribe. Its action strings sit under bw-2/SubscriptionManager with the b-2 body namespace.
 * Each operation has a request overload that calls InvokeAsync with a response factory, and a
 * convenience overload that builds the request and forwards to it.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class SubscriptionManagerClient : SoapClientBase, SubscriptionManager
{
    public SubscriptionManagerClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public SubscriptionManagerClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public SubscriptionManagerClient(string endpointUri, IClientSettings settings)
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
        // Uses the plain SubscriptionManager action strings, which differ from those of
        // PausableSubscriptionManagerClient for these calls.
        return InvokeAsync<RenewResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/RenewRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Renew",
            request,
            () => new RenewResponse(),
            cancellationToken);
    }

    /// <summary>
    /// TerminationTime stays a string and is passed to RenewRequest without parsing.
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
        // PullPointSubscriptionClient uses this same action string and element name for
        // Unsubscribe.
        return InvokeAsync<UnsubscribeResponse>(
            "http://docs.oasis-open.org/wsn/bw-2/SubscriptionManager/UnsubscribeRequest",
            "http://docs.oasis-open.org/wsn/b-2",
            "Unsubscribe",
            request,
            () => new UnsubscribeResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Only extension elements can be given; nothing else goes into UnsubscribeRequest here.
    /// </summary>
    public Task<UnsubscribeResponse> UnsubscribeAsync(
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return UnsubscribeAsync(new UnsubscribeRequest(Any), cancellationToken);
    }
}
