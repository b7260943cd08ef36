namespace SharpOnvifClient.Events;

using System.Xml;

/// <summary>
/// Entry point of the CreatePullPointSubscription
/// </summary>
public interface PullPointSubscription
{
    /// <summary>
    /// <para>Retrieves <see cref="PullMessagesResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="PullMessagesRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="PullMessagesResponse"/></returns>
    public System.Threading.Tasks.Task<PullMessagesResponse> PullMessagesAsync(PullMessagesRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="PullMessagesResponse"/></para>
    /// </summary>
    /// <param name="Timeout"><see cref="PullMessagesRequest.Timeout"/></param>
    /// <param name="MessageLimit"><see cref="PullMessagesRequest.MessageLimit"/></param>
    /// <param name="Any"><see cref="PullMessagesRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="PullMessagesResponse"/></returns>
    public System.Threading.Tasks.Task<PullMessagesResponse> PullMessagesAsync(string Timeout, int MessageLimit, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="SeekResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="SeekRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SeekResponse"/></returns>
    public System.Threading.Tasks.Task<SeekResponse> SeekAsync(SeekRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="SeekResponse"/></para>
    /// </summary>
    /// <param name="UtcTime"><see cref="SeekRequest.UtcTime"/></param>
    /// <param name="Reverse"><see cref="SeekRequest.Reverse"/></param>
    /// <param name="Any"><see cref="SeekRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SeekResponse"/></returns>
    public System.Threading.Tasks.Task<SeekResponse> SeekAsync(System.DateTime UtcTime, bool Reverse, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="SetSynchronizationPointResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="SetSynchronizationPointRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="SetSynchronizationPointResponse"/></returns>
    public System.Threading.Tasks.Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(SetSynchronizationPointRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="SetSynchronizationPointResponse"/></para>
    /// </summary>
    /// <returns><see cref="SetSynchronizationPointResponse"/></returns>
    public System.Threading.Tasks.Task<SetSynchronizationPointResponse> SetSynchronizationPointAsync(System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="UnsubscribeResponse"/></para>
    /// <para>Implements <see href="https://docs.oasis-open.org/wsn/b2-1.3-spec-os/OpenNotify-1.3-spec-os.html#_Toc173495865"/></para>
    /// </summary>
    /// <param name="request"><see cref="UnsubscribeRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="UnsubscribeResponse"/></returns>
    public System.Threading.Tasks.Task<UnsubscribeResponse> UnsubscribeAsync(UnsubscribeRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="UnsubscribeResponse"/></para>
    /// <para>Implements <see href="https://docs.oasis-open.org/wsn/b2-1.3-spec-os/OpenNotify-1.3-spec-os.html#_Toc173495865"/></para>
    /// </summary>
    /// <param name="Any"><see cref="UnsubscribeRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="UnsubscribeResponse"/></returns>
    public System.Threading.Tasks.Task<UnsubscribeResponse> UnsubscribeAsync(XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
}
