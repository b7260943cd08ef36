namespace SharpOnvifClient.Events;

using SharpOnvifCommon.Onvif;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

/// <summary>
/// Entry point of the NotificationConsumer; Notify is one-way, so its task carries no result.
/// </summary>
public interface NotificationConsumer
{
    public Task NotifyAsync(NotifyRequest request, CancellationToken cancellationToken = default);
    public Task NotifyAsync(NotificationMessageHolderType[] NotificationMessage, XmlElement[] Any, CancellationToken cancellationToken = default);
}
