namespace SharpOnvifClient.Events;

using System.Xml;

/// <summary>
/// Entry point of the SubscriptionManager
/// </summary>
public interface SubscriptionManager
{
    /// <summary>
    /// <para>Retrieves <see cref="RenewResponse"/></para>
    /// </summary>
    /// <param name="request"><see cref="RenewRequest"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="RenewResponse"/></returns>
    public System.Threading.Tasks.Task<RenewResponse> RenewAsync(RenewRequest request, System.Threading.CancellationToken cancellationToken = default);
    /// <summary>
    /// <para>Retrieves <see cref="RenewResponse"/></para>
    /// </summary>
    /// <param name="TerminationTime"><see cref="RenewRequest.TerminationTime"/></param>
    /// <param name="Any"><see cref="RenewRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="RenewResponse"/></returns>
    public System.Threading.Tasks.Task<RenewResponse> RenewAsync(string? TerminationTime, XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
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
    /// </summary>
    /// <param name="Any"><see cref="UnsubscribeRequest.Any"/></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns><see cref="UnsubscribeResponse"/></returns>
    public System.Threading.Tasks.Task<UnsubscribeResponse> UnsubscribeAsync(XmlElement[]? Any, System.Threading.CancellationToken cancellationToken = default);
}
