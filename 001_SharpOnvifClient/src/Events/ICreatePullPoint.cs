/*
 * Declares one asynchronous CreatePullPoint operation in two overloads, taking either a request
 * object or just an XmlElement array; both accept an optional cancellation token.
 */
namespace SharpOnvifClient.Events;

using System.Threading;
using System.Threading.Tasks;
using System.Xml;

/// <summary>
/// Entry point of the CreatePullPoint
/// </summary>
public interface CreatePullPoint
{
    public Task<CreatePullPointResponse> CreatePullPointAsync(CreatePullPointRequest request, CancellationToken cancellationToken = default);
    public Task<CreatePullPointResponse> CreatePullPointAsync(XmlElement[] Any, CancellationToken cancellationToken = default);
}
