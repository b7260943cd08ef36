/*
 * Exposes the ONVIF search service as asynchronous methods, each of which hands one request to
 * SoapClientBase.InvokeAsync. Every operation comes as a pair of overloads. One takes a ready
 * request object and supplies the SOAP action URI, the search service namespace, an operation name
 * and a factory for an empty response. The other builds that request from plain arguments and
 * delegates to the first. The constructors choose the client settings (defaults, settings built
 * from a user name and password, or settings passed in), and ResolveXmlType maps namespace and
 * name pairs to contract instances. The Find and SearchImage methods take MaxMatches and
 * KeepAliveTime, while the result, state and EndSearch methods identify a search only by its
 * SearchToken string.
 */
namespace SharpOnvifClient.Search
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Soap;
    using SharpOnvifCommon.Xml;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// This class implements a Port client.
    /// </summary>
    public class SearchPortClient : SoapClientBase, SearchPort
    {
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchPortClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The endpoint URI.</param>
        public SearchPortClient(string endpointUri) 
                : base(endpointUri, new OnvifClientSettings())
        {            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchPortClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The endpoint URI.</param>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        public SearchPortClient(string endpointUri, string userName, string password) 
                : base(endpointUri, new OnvifClientSettings(userName,password))
        {            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchPortClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The endpoint URI.</param>
        /// <param name="settings">The oprtional client settings</param>
        public SearchPortClient(string endpointUri, IClientSettings settings)
                : base(endpointUri, settings)
        {            
        }
        
        /// <summary>
        /// Creates serializer.
        /// </summary>
        /// <param name="ns">Namespace.</param>
        /// <param name="name">Name.</param>
        /// <returns>Serializer instance.</returns>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            // Every lookup goes straight to XmlTypeFactory.Create; this client adds no mapping of
            // its own.
            return XmlTypeFactory.Create(ns, name);
        }

        
        /// <summary>
        /// The action URI is the search namespace followed by a slash and the operation name, and
        /// every operation below builds its first argument the same way.
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetServiceCapabilitiesResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetServiceCapabilities", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetServiceCapabilities", 
                    request,
                    static () =>
                    {
                        // The static lambda cannot capture this or any locals; it only supplies
                        // InvokeAsync with a fresh, empty response object of the expected type on
                        // each call.
                        return new GetServiceCapabilitiesResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Takes nothing from the caller and sends a newly constructed
        /// GetServiceCapabilitiesRequest through the overload above.
        /// </summary>
        public System.Threading.Tasks.Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }
        
        /// <summary>
        /// Follows the same InvokeAsync pattern; the cancellation token defaults to none and is
        /// forwarded unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<GetRecordingSummaryResponse> GetRecordingSummaryAsync(GetRecordingSummaryRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingSummaryResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetRecordingSummary", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetRecordingSummary", 
                    request,
                    static () =>
                    {
                        return new GetRecordingSummaryResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Like GetServiceCapabilitiesAsync, it takes no caller arguments and wraps a
        /// default-constructed request.
        /// </summary>
        public System.Threading.Tasks.Task<GetRecordingSummaryResponse> GetRecordingSummaryAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetRecordingSummaryAsync(new GetRecordingSummaryRequest(), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetRecordingInformationResponse> GetRecordingInformationAsync(GetRecordingInformationRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingInformationResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetRecordingInformation", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetRecordingInformation", 
                    request,
                    static () =>
                    {
                        return new GetRecordingInformationResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// The RecordingToken is passed straight to the request constructor without any check, so a
        /// null or empty token goes into the request as given.
        /// </summary>
        public System.Threading.Tasks.Task<GetRecordingInformationResponse> GetRecordingInformationAsync(string RecordingToken, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetRecordingInformationAsync(new GetRecordingInformationRequest(RecordingToken), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetMediaAttributesResponse> GetMediaAttributesAsync(GetMediaAttributesRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetMediaAttributesResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetMediaAttributes", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetMediaAttributes", 
                    request,
                    static () =>
                    {
                        return new GetMediaAttributesResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// One Time value is shared by all RecordingTokens in the request, and the array reference
        /// is passed through as given.
        /// </summary>
        public System.Threading.Tasks.Task<GetMediaAttributesResponse> GetMediaAttributesAsync(string[] RecordingTokens, System.DateTime Time, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetMediaAttributesAsync(new GetMediaAttributesRequest(RecordingTokens, Time), cancellationToken);
        }
        
        /// <summary>
        /// Starts a recording search; SearchToken is not a parameter here, unlike the result, state
        /// and EndSearch calls.
        /// </summary>
        public System.Threading.Tasks.Task<FindRecordingsResponse> FindRecordingsAsync(FindRecordingsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<FindRecordingsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/FindRecordings", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "FindRecordings", 
                    request,
                    static () =>
                    {
                        return new FindRecordingsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Builds a FindRecordingsRequest from Scope, MaxMatches and KeepAliveTime. KeepAliveTime
        /// travels as a string rather than a TimeSpan, so its text format is whatever the caller
        /// supplies.
        /// </summary>
        public System.Threading.Tasks.Task<FindRecordingsResponse> FindRecordingsAsync(SharpOnvifCommon.Onvif.SearchScope Scope, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.FindRecordingsAsync(new FindRecordingsRequest(Scope, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        /// <summary>
        /// Fetches results for a recording search identified by the SearchToken inside the request.
        /// </summary>
        public System.Threading.Tasks.Task<GetRecordingSearchResultsResponse> GetRecordingSearchResultsAsync(GetRecordingSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetRecordingSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetRecordingSearchResults", 
                    request,
                    static () =>
                    {
                        return new GetRecordingSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// SearchToken, MinResults, MaxResults and the WaitTime string pass unchecked into the
        /// request; for example, MinResults 5 with MaxResults 1 is sent exactly as given.
        /// </summary>
        public System.Threading.Tasks.Task<GetRecordingSearchResultsResponse> GetRecordingSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetRecordingSearchResultsAsync(new GetRecordingSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
        
        /// <summary>
        /// Event search uses the same request-object path as the recording search.
        /// </summary>
        public System.Threading.Tasks.Task<FindEventsResponse> FindEventsAsync(FindEventsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<FindEventsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/FindEvents", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "FindEvents", 
                    request,
                    static () =>
                    {
                        return new FindEventsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Adds a start point, an end point, an EventFilter and the IncludeStartState flag to the
        /// Scope, MaxMatches and KeepAliveTime arguments that FindRecordingsAsync also takes.
        /// </summary>
        public System.Threading.Tasks.Task<FindEventsResponse> FindEventsAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.EventFilter SearchFilter, bool IncludeStartState, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.FindEventsAsync(new FindEventsRequest(StartPoint, EndPoint, Scope, SearchFilter, IncludeStartState, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetEventSearchResultsResponse> GetEventSearchResultsAsync(GetEventSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetEventSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetEventSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetEventSearchResults", 
                    request,
                    static () =>
                    {
                        return new GetEventSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Same shape as GetRecordingSearchResultsAsync: a token, two counts and a WaitTime string,
        /// all passed through.
        /// </summary>
        public System.Threading.Tasks.Task<GetEventSearchResultsResponse> GetEventSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetEventSearchResultsAsync(new GetEventSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
        
        /// <summary>
        /// PTZ position search follows the same pattern, with its own request and response types.
        /// </summary>
        public System.Threading.Tasks.Task<FindPTZPositionResponse> FindPTZPositionAsync(FindPTZPositionRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<FindPTZPositionResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/FindPTZPosition", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "FindPTZPosition", 
                    request,
                    static () =>
                    {
                        return new FindPTZPositionResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Mirrors FindEventsAsync but takes a PTZPositionFilter and has no IncludeStartState flag.
        /// </summary>
        public System.Threading.Tasks.Task<FindPTZPositionResponse> FindPTZPositionAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.PTZPositionFilter SearchFilter, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.FindPTZPositionAsync(new FindPTZPositionRequest(StartPoint, EndPoint, Scope, SearchFilter, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetPTZPositionSearchResultsResponse> GetPTZPositionSearchResultsAsync(GetPTZPositionSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetPTZPositionSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetPTZPositionSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetPTZPositionSearchResults", 
                    request,
                    static () =>
                    {
                        return new GetPTZPositionSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Reads results for a PTZ position search by token, with the same four arguments as the
        /// other result calls.
        /// </summary>
        public System.Threading.Tasks.Task<GetPTZPositionSearchResultsResponse> GetPTZPositionSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetPTZPositionSearchResultsAsync(new GetPTZPositionSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
        
        /// <summary>
        /// Queries the state of a search named by the token in the request.
        /// </summary>
        public System.Threading.Tasks.Task<GetSearchStateResponse> GetSearchStateAsync(GetSearchStateRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetSearchStateResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetSearchState", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetSearchState", 
                    request,
                    static () =>
                    {
                        return new GetSearchStateResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Needs only the SearchToken, so this overload wraps it in a new GetSearchStateRequest.
        /// </summary>
        public System.Threading.Tasks.Task<GetSearchStateResponse> GetSearchStateAsync(string SearchToken, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetSearchStateAsync(new GetSearchStateRequest(SearchToken), cancellationToken);
        }
        
        /// <summary>
        /// Sends the EndSearchRequest defined alongside; on completion the task yields an
        /// EndSearchResponse whose Endpoint is parsed with reader.ToDateTime.
        /// </summary>
        public System.Threading.Tasks.Task<EndSearchResponse> EndSearchAsync(EndSearchRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<EndSearchResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/EndSearch", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "EndSearch", 
                    request,
                    static () =>
                    {
                        return new EndSearchResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Wraps the token with the EndSearchRequest(string) constructor, which only assigns
        /// SearchToken.
        /// </summary>
        public System.Threading.Tasks.Task<EndSearchResponse> EndSearchAsync(string SearchToken, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.EndSearchAsync(new EndSearchRequest(SearchToken), cancellationToken);
        }
        
        /// <summary>
        /// Metadata search follows the same request-object path as the other Find calls.
        /// </summary>
        public System.Threading.Tasks.Task<FindMetadataResponse> FindMetadataAsync(FindMetadataRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<FindMetadataResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/FindMetadata", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "FindMetadata", 
                    request,
                    static () =>
                    {
                        return new FindMetadataResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Takes the same arguments as FindPTZPositionAsync, except that a MetadataFilter replaces
        /// the PTZ filter.
        /// </summary>
        public System.Threading.Tasks.Task<FindMetadataResponse> FindMetadataAsync(System.DateTime StartPoint, System.DateTime EndPoint, SharpOnvifCommon.Onvif.SearchScope Scope, SharpOnvifCommon.Onvif.MetadataFilter MetadataFilter, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.FindMetadataAsync(new FindMetadataRequest(StartPoint, EndPoint, Scope, MetadataFilter, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetMetadataSearchResultsResponse> GetMetadataSearchResultsAsync(GetMetadataSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetMetadataSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetMetadataSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetMetadataSearchResults", 
                    request,
                    static () =>
                    {
                        return new GetMetadataSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Collects metadata search results by token, using the same four arguments as the other
        /// result calls.
        /// </summary>
        public System.Threading.Tasks.Task<GetMetadataSearchResultsResponse> GetMetadataSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetMetadataSearchResultsAsync(new GetMetadataSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
        
        /// <summary>
        /// The action URI follows the namespace-plus-operation pattern used by every method here.
        /// </summary>
        public System.Threading.Tasks.Task<SearchImageByNLResponse> SearchImageByNLAsync(SearchImageByNLRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SearchImageByNLResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/SearchImageByNL", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "SearchImageByNLRequest", 
                    request,
                    static () =>
                    {
                        return new SearchImageByNLResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Takes a single RecordingToken instead of a SearchScope, and the query is a Text string
        /// with a float Similarity; all values reach the request unchecked.
        /// </summary>
        public System.Threading.Tasks.Task<SearchImageByNLResponse> SearchImageByNLAsync(System.DateTime StartPoint, System.DateTime EndPoint, string RecordingToken, string Text, float Similarity, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.SearchImageByNLAsync(new SearchImageByNLRequest(StartPoint, EndPoint, RecordingToken, Text, Similarity, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetNLSearchResultsResponse> GetNLSearchResultsAsync(GetNLSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetNLSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetNLSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetNLSearchResultsRequest", 
                    request,
                    static () =>
                    {
                        return new GetNLSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Fetches natural-language search results by token, with the usual MinResults, MaxResults
        /// and WaitTime arguments.
        /// </summary>
        public System.Threading.Tasks.Task<GetNLSearchResultsResponse> GetNLSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetNLSearchResultsAsync(new GetNLSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
        
        /// <summary>
        /// Image-based search passes its request object through InvokeAsync like the other
        /// operations.
        /// </summary>
        public System.Threading.Tasks.Task<SearchImageByImageResponse> SearchImageByImageAsync(SearchImageByImageRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SearchImageByImageResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/SearchImageByImage", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "SearchImageByImageRequest", 
                    request,
                    static () =>
                    {
                        return new SearchImageByImageResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Passes both TargetImageURI and the TargetImageData byte array into the request, and
        /// checks neither, so the caller decides which to fill.
        /// </summary>
        public System.Threading.Tasks.Task<SearchImageByImageResponse> SearchImageByImageAsync(System.DateTime StartPoint, System.DateTime EndPoint, string RecordingToken, string TargetImageURI, byte[] TargetImageData, int MaxMatches, string KeepAliveTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.SearchImageByImageAsync(new SearchImageByImageRequest(StartPoint, EndPoint, RecordingToken, TargetImageURI, TargetImageData, MaxMatches, KeepAliveTime), cancellationToken);
        }
        
        public System.Threading.Tasks.Task<GetImageSearchResultsResponse> GetImageSearchResultsAsync(GetImageSearchResultsRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetImageSearchResultsResponse>(
                    @"http://www.onvif.org/ver10/search/wsdl/GetImageSearchResults", 
                    "http://www.onvif.org/ver10/search/wsdl", 
                    "GetImageSearchResultsRequest", 
                    request,
                    static () =>
                    {
                        return new GetImageSearchResultsResponse();
                    }, cancellationToken);
        }
        
        /// <summary>
        /// Fetches image search results by token, with the same argument shape as the other result
        /// calls.
        /// </summary>
        public System.Threading.Tasks.Task<GetImageSearchResultsResponse> GetImageSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.GetImageSearchResultsAsync(new GetImageSearchResultsRequest(SearchToken, MinResults, MaxResults, WaitTime), cancellationToken);
        }
    }
}
