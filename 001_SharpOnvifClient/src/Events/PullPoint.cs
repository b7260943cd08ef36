namespace SharpOnvifClient.Events;

using SharpOnvifCommon.Onvif;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

/// <summary>
/// Entry point of the PullPoint
/// </summary>
public interface PullPoint
{
    /// <summary>
    /// <para>Retrieves <see cref="GetMessagesResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="GetMessagesRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetMessagesResponse"/></returns>
    public System.Threading.Tasks.Task<GetMessagesResponse> GetMessagesAsync(GetMessagesRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="GetMessagesResponse"/></para>
    /// </summary>
    /// <param name="MaximumNumber"><see cref="GetMessagesRequest.MaximumNumber"/></param>
    /// <param name="Any"><see cref="GetMessagesRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="GetMessagesResponse"/></returns>
    public System.Threading.Tasks.Task<GetMessagesResponse> GetMessagesAsync(string? MaximumNumber, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="DestroyPullPointResponse"/></para>
    /// <para>Implements <see href="https://docs.oasis-open.org/wsn/b2-1.3-spec-os/OpenNotify-1.3-spec-os.html#_Toc173495926"/></para>
    /// </summary>
    /// <param name="request"><see cref="DestroyPullPointRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="DestroyPullPointResponse"/></returns>
    public System.Threading.Tasks.Task<DestroyPullPointResponse> DestroyPullPointAsync(DestroyPullPointRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="DestroyPullPointResponse"/></para>
    /// <para>Implements <see href="https://docs.oasis-open.org/wsn/b2-1.3-spec-os/OpenNotify-1.3-spec-os.html#_Toc173495926"/></para>
    /// </summary>
    /// <param name="Any"><see cref="DestroyPullPointRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="DestroyPullPointResponse"/></returns>
    public System.Threading.Tasks.Task<DestroyPullPointResponse> DestroyPullPointAsync(XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="void"/></para>
    /// <para>No response message is sent back to the NotificationProducer.</para>
    /// <para>Implements <see href="http://docs.oasis-open.org/wsn/bw-2.html#_Toc532906844"/></para>
    /// </summary>
    /// <param name="request"><see cref="NotifyRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    public System.Threading.Tasks.Task NotifyAsync(NotifyRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="void"/></para>
    /// <para>No response message is sent back to the NotificationProducer.</para>
    /// <para>Implements <see href="http://docs.oasis-open.org/wsn/bw-2.html#_Toc532906844"/></para>
    /// </summary>
    /// <param name="NotificationMessage"><see cref="NotifyRequest.NotificationMessage"/></param>
    /// <param name="Any"><see cref="NotifyRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    public System.Threading.Tasks.Task NotifyAsync(NotificationMessageHolderType[] NotificationMessage, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
}
