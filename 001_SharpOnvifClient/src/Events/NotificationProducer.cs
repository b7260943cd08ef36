namespace SharpOnvifClient.Events;

using SharpOnvifCommon.Onvif;
using System.Xml;

/// <summary>
/// Entry point of the NotificationProducer
/// </summary>
public interface NotificationProducer
{
    /// <summary>
    /// <para>Retrieves <see cref="SubscribeResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="SubscribeRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SubscribeResponse"/></returns>
    public System.Threading.Tasks.Task<SubscribeResponse> SubscribeAsync(SubscribeRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="SubscribeResponse"/></para>
    /// </summary>
    /// <param name="ConsumerReference"><see cref="SubscribeRequest.ConsumerReference"/></param>
    /// <param name="Filter"><see cref="SubscribeRequest.Filter"/></param>
    /// <param name="InitialTerminationTime"><see cref="SubscribeRequest.InitialTerminationTime"/></param>
    /// <param name="SubscriptionPolicy"><see cref="SubscribeRequest.SubscriptionPolicy"/></param>
    /// <param name="Any"><see cref="SubscribeRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SubscribeResponse"/></returns>
    public System.Threading.Tasks.Task<SubscribeResponse> SubscribeAsync(EndpointReferenceType ConsumerReference, FilterType Filter, string? InitialTerminationTime, SubscribeSubscriptionPolicy? SubscriptionPolicy, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="GetCurrentMessageResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetCurrentMessageRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetCurrentMessageResponse"/></returns>
    public System.Threading.Tasks.Task<GetCurrentMessageResponse> GetCurrentMessageAsync(GetCurrentMessageRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="GetCurrentMessageResponse"/></para>
    /// </summary>
    /// <param name="Topic"><see cref="GetCurrentMessageRequest.Topic"/></param>
    /// <param name="Any"><see cref="GetCurrentMessageRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetCurrentMessageResponse"/></returns>
    public System.Threading.Tasks.Task<GetCurrentMessageResponse> GetCurrentMessageAsync(TopicExpressionType Topic, XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default);
}
