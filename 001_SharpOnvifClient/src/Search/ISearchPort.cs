/*
 * Declares the asynchronous operations of the recording search service, each offered as a pair of
 * overloads. One overload takes a generated request object; the other takes the request's fields
 * as plain parameters. Every method returns a Task of the matching response type and accepts an
 * optional CancellationToken that defaults to CancellationToken.None. The Find and SearchImage
 * methods take a MaxMatches cap and a KeepAliveTime string. The matching Get...SearchResults
 * methods take a SearchToken with MinResults, MaxResults and WaitTime.
 */
namespace SharpOnvifClient.Search
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The search service: every operation of SearchPortClient, in its two forms.
    /// </summary>
    public interface SearchPort
    {
        /// <summary>
        /// Each operation pairs a request-object overload like this one with a flattened overload,
        /// and an implementer of the interface must supply both.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// For an operation with no input fields, the flattened form takes only the cancellation
        /// token.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
        Task<GetRecordingSummaryResponse> GetRecordingSummaryAsync(GetRecordingSummaryRequest request, CancellationToken cancellationToken = default);
        Task<GetRecordingSummaryResponse> GetRecordingSummaryAsync(CancellationToken cancellationToken = default);
        Task<GetRecordingInformationResponse> GetRecordingInformationAsync(GetRecordingInformationRequest request, CancellationToken cancellationToken = default);
        Task<GetRecordingInformationResponse> GetRecordingInformationAsync(string RecordingToken, CancellationToken cancellationToken = default);
        Task<GetMediaAttributesResponse> GetMediaAttributesAsync(GetMediaAttributesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This takes an array of recording tokens and a single DateTime, so several recordings
        /// share one Time in a call.
        /// </summary>
        Task<GetMediaAttributesResponse> GetMediaAttributesAsync(string[] RecordingTokens, System.DateTime Time, CancellationToken cancellationToken = default);
        Task<FindRecordingsResponse> FindRecordingsAsync(FindRecordingsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// KeepAliveTime is a string, not a TimeSpan, so formatting it is up to the caller; the
        /// same holds for every KeepAliveTime and WaitTime below.
        /// </summary>
        Task<FindRecordingsResponse> FindRecordingsAsync(SharpOnvifCommon.Onvif.SearchScope Scope, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetRecordingSearchResultsResponse> GetRecordingSearchResultsAsync(GetRecordingSearchResultsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// MinResults and MaxResults are plain ints, and this interface enforces no range on them.
        /// </summary>
        Task<GetRecordingSearchResultsResponse> GetRecordingSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
        Task<FindEventsResponse> FindEventsAsync(FindEventsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// IncludeStartState appears only here; none of the other Find overloads has a boolean
        /// input.
        /// </summary>
        Task<FindEventsResponse> FindEventsAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.EventFilter SearchFilter, bool IncludeStartState, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetEventSearchResultsResponse> GetEventSearchResultsAsync(GetEventSearchResultsRequest request, CancellationToken cancellationToken = default);
        Task<GetEventSearchResultsResponse> GetEventSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
        Task<FindPTZPositionResponse> FindPTZPositionAsync(FindPTZPositionRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This has the same shape as FindEventsAsync, but with a PTZPositionFilter and no
        /// IncludeStartState.
        /// </summary>
        Task<FindPTZPositionResponse> FindPTZPositionAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.PTZPositionFilter SearchFilter, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetPTZPositionSearchResultsResponse> GetPTZPositionSearchResultsAsync(GetPTZPositionSearchResultsRequest request, CancellationToken cancellationToken = default);
        Task<GetPTZPositionSearchResultsResponse> GetPTZPositionSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
        Task<GetSearchStateResponse> GetSearchStateAsync(GetSearchStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// GetSearchState and EndSearch take only the token, with no paging or wait fields.
        /// </summary>
        Task<GetSearchStateResponse> GetSearchStateAsync(string SearchToken, CancellationToken cancellationToken = default);
        Task<EndSearchResponse> EndSearchAsync(EndSearchRequest request, CancellationToken cancellationToken = default);
        Task<EndSearchResponse> EndSearchAsync(string SearchToken, CancellationToken cancellationToken = default);
        Task<FindMetadataResponse> FindMetadataAsync(FindMetadataRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The filter is a MetadataFilter; start, end, scope, MaxMatches and KeepAliveTime follow
        /// the other Find calls.
        /// </summary>
        Task<FindMetadataResponse> FindMetadataAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.MetadataFilter MetadataFilter, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetMetadataSearchResultsResponse> GetMetadataSearchResultsAsync(GetMetadataSearchResultsRequest request, CancellationToken cancellationToken = default);
        Task<GetMetadataSearchResultsResponse> GetMetadataSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
        Task<SearchImageByNLResponse> SearchImageByNLAsync(SearchImageByNLRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the Find calls, this takes a single RecordingToken instead of a SearchScope, plus
        /// search text and a float Similarity.
        /// </summary>
        Task<SearchImageByNLResponse> SearchImageByNLAsync(System.DateTime StartPoint, System.DateTime EndPoint, string RecordingToken, string Text, float Similarity, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetNLSearchResultsResponse> GetNLSearchResultsAsync(GetNLSearchResultsRequest request, CancellationToken cancellationToken = default);
        Task<GetNLSearchResultsResponse> GetNLSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
        Task<SearchImageByImageResponse> SearchImageByImageAsync(SearchImageByImageRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The target image is taken both as a URI string and as a byte array, passed as separate
        /// parameters.
        /// </summary>
        Task<SearchImageByImageResponse> SearchImageByImageAsync(System.DateTime StartPoint, System.DateTime EndPoint, string RecordingToken, string TargetImageURI, byte[] TargetImageData, int MaxMatches, string KeepAliveTime, CancellationToken cancellationToken = default);
        Task<GetImageSearchResultsResponse> GetImageSearchResultsAsync(GetImageSearchResultsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This has the same result-paging parameters as the other Get...SearchResults methods.
        /// </summary>
        Task<GetImageSearchResultsResponse> GetImageSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, CancellationToken cancellationToken = default);
    }
}
