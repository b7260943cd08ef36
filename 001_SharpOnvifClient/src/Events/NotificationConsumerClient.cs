/*
 * Sends WS-Notification Notify messages to a consumer endpoint through SoapClientBase. It uses the
 * same constructors and XmlTypeFactory-based type resolution as the other event clients.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events;

public class NotificationConsumerClient : SoapClientBase, NotificationConsumer
{
    public NotificationConsumerClient(string endpointUri)
        : base(endpointUri, new OnvifClientSettings())
    {
    }

    public NotificationConsumerClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password))
    {
    }

    public NotificationConsumerClient(string endpointUri, IClientSettings settings)
        : base(endpointUri, settings)
    {
    }

    protected override XmlContract ResolveXmlType(string ns, string name)
    {
        return XmlTypeFactory.Create(ns, name);
    }

    public Task NotifyAsync(
        NotifyRequest request,
        CancellationToken cancellationToken = default)
    {
        // Calls the InvokeAsync overload that takes no response factory. The returned Task
        // therefore carries no result object, unlike the request/response operations in the other
        // clients.
        return InvokeAsync(
            "http://docs.oasis-open.org/wsn/bw-2/NotificationConsumer/Notify",
            "http://docs.oasis-open.org/wsn/b-2",
            "Notify",
            request,
            cancellationToken);
    }

    /// <summary>
    /// Convenience form; both arrays are forwarded without checks.
    /// </summary>
    public Task NotifyAsync(
        NotificationMessageHolderType[] NotificationMessage,
        System.Xml.XmlElement[] Any,
        CancellationToken cancellationToken = default)
    {
        return NotifyAsync(new NotifyRequest(NotificationMessage, Any), cancellationToken);
    }
}
