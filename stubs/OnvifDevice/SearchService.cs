// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace OnvifDevice
{
    /// <summary>
    /// The search service over the recording service's recordings and their recording state events:
    /// summary, recording information and media attributes, and recording and event searches whose
    /// results are handed out page by page until the search is ended. PTZ position, metadata and
    /// image searches find nothing, as the stand-in records no such data.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tse = "http://www.onvif.org/ver10/search/wsdl";

        private sealed class Search
        {
            public string Token;
            public string Results; // the operation that hands out its results
            public Queue<XElement> Pending;
            public DateTime Reached;
        }

        private readonly Dictionary<string, Search> searches = new Dictionary<string, Search>();
        private int searchCount;

        private void AddSearchService()
        {
            AddService("search_service", Tse, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetRecordingSummary"] = _ =>
                {
                    DateTime now = DateTime.UtcNow;
                    var recorded = recordings.Where(r => r.Earliest != null).ToList();
                    return new XElement(Tse + "GetRecordingSummaryResponse", new XElement(Tse + "Summary",
                        new XElement(Tt + "DataFrom", recorded.Count == 0 ? now : recorded.Min(r => r.Earliest.Value)),
                        new XElement(Tt + "DataUntil", recorded.Count == 0 ? now : recorded.Max(r => LatestRecording(r).Value)),
                        new XElement(Tt + "NumberRecordings", recordings.Count)));
                },
                ["GetRecordingInformation"] = request => RecordingInformationXml(Tse + "RecordingInformation",
                    FindRecording(request.Element(Tse + "RecordingToken")?.Value), Tse + "GetRecordingInformationResponse"),
                ["FindRecordings"] = request =>
                {
                    Func<string, bool> inScope = InScope(request.Element(Tse + "Scope"));
                    string filter = request.Element(Tse + "Scope")?.Element(Tt + "RecordingInformationFilter")?.Value;
                    IEnumerable<XElement> found = recordings.Where(r => inScope(r.Token))
                        .Select(r => RecordingInformationXml(Tt + "RecordingInformation", r))
                        .Where(information => string.IsNullOrWhiteSpace(filter) || Matches(information, filter));
                    // KeepAliveTime in the request is ignored: a search stays in the searches
                    // dictionary until EndSearch, whereas an ONVIF device may end a search on its
                    // own once its keep-alive time passes without a request. As FindRecordings has
                    // no start point, the current UTC time becomes the point the search has
                    // reached.
                    return StartSearch(request, "FindRecordingsResponse", "GetRecordingSearchResults", found, DateTime.UtcNow);
                },
                ["GetRecordingSearchResults"] = request => SearchResults(request, "GetRecordingSearchResults"),
                ["FindEvents"] = request =>
                {
                    Func<string, bool> inScope = InScope(request.Element(Tse + "Scope"));
                    var start = (DateTime)request.Element(Tse + "StartPoint");
                    var end = (DateTime?)request.Element(Tse + "EndPoint");
                    bool backward = end < start;
                    IEnumerable<RecordingEvent> events = recordingEvents.Where(e => inScope(e.RecordingToken)
                        && (backward ? e.Time <= start && e.Time >= end : e.Time >= start && (end == null || e.Time <= end)));
                    IEnumerable<XElement> found = (backward ? events.OrderByDescending(e => e.Time) : events.OrderBy(e => e.Time))
                        .Select(e => EventResult(e, e.Time, false));
                    if ((bool?)request.Element(Tse + "IncludeStartState") == true)
                    {
                        found = recordings.Where(r => inScope(r.Token))
                            .Select(r => recordingEvents.LastOrDefault(e => e.RecordingToken == r.Token && e.Time < start))
                            .Where(e => e != null)
                            .Select(e => EventResult(e, start, true))
                            .Concat(found);
                    }
                    return StartSearch(request, "FindEventsResponse", "GetEventSearchResults", found, start);
                },
                ["GetEventSearchResults"] = request => SearchResults(request, "GetEventSearchResults"),
                ["FindPTZPosition"] = request => StartEmptySearch(request, "FindPTZPositionResponse", "GetPTZPositionSearchResults"),
                ["GetPTZPositionSearchResults"] = request => SearchResults(request, "GetPTZPositionSearchResults"),
                ["FindMetadata"] = request => StartEmptySearch(request, "FindMetadataResponse", "GetMetadataSearchResults"),
                ["GetMetadataSearchResults"] = request => SearchResults(request, "GetMetadataSearchResults"),
                // The client names these four request elements with a Request suffix.
                ["SearchImageByNLRequest"] = request => StartEmptySearch(request, "SearchImageByNLResponse", "GetNLSearchResults"),
                ["GetNLSearchResultsRequest"] = request => SearchResults(request, "GetNLSearchResults"),
                ["SearchImageByImageRequest"] = request => StartEmptySearch(request, "SearchImageByImageResponse", "GetImageSearchResults"),
                ["GetImageSearchResultsRequest"] = request => SearchResults(request, "GetImageSearchResults"),
                ["GetMediaAttributes"] = request => new XElement(Tse + "GetMediaAttributesResponse",
                    request.Elements(Tse + "RecordingTokens").Select(t => FindRecording(t.Value)).Select(r => new XElement(Tse + "MediaAttributes",
                        new XElement(Tt + "RecordingToken", r.Token),
                        r.Tracks.Select(t => new XElement(Tt + "TrackAttributes", TrackInformationXml(Tt + "TrackInformation", r, t))),
                        new XElement(Tt + "From", r.Earliest ?? r.Created), new XElement(Tt + "Until", LatestRecording(r) ?? r.Created)))),
                ["GetServiceCapabilities"] = _ => new XElement(Tse + "GetServiceCapabilitiesResponse", new XElement(Tse + "Capabilities",
                    new XAttribute("MetadataSearch", true), new XAttribute("GeneralStartEvents", true), new XAttribute("NLSearch", true), new XAttribute("ImageSearch", true))),
                ["GetSearchState"] = request => new XElement(Tse + "GetSearchStateResponse",
                    new XElement(Tse + "State", SearchState(FindSearch(request.Element(Tse + "SearchToken")?.Value, null)))),
                ["EndSearch"] = request =>
                {
                    Search search = FindSearch(request.Element(Tse + "SearchToken")?.Value, null);
                    searches.Remove(search.Token);
                    // The endpoint is the time of the last event result handed out, or the start
                    // point when none was. Recording results carry no tt:Time, so a recording
                    // search reports its start time. ONVIF instead gives the Find request's
                    // EndPoint once a search has completed.
                    return new XElement(Tse + "EndSearchResponse", new XElement(Tse + "Endpoint", search.Reached));
                },
            });
        }

        private DateTime? LatestRecording(StoredRecording recording) => IsRecording(recording.Token) ? DateTime.UtcNow : recording.Latest;

        private XElement RecordingInformationXml(XName name, StoredRecording recording, XName wrapper = null)
        {
            XElement Configured(string element) => recording.Configuration.FirstOrDefault(e => e.Name == Tt + element);
            DateTime? latest = LatestRecording(recording);
            var information = new XElement(name,
                new XElement(Tt + "RecordingToken", recording.Token),
                new XElement(Tt + "Source", Configured("Source")?.Elements()),
                recording.Earliest == null ? null : new XElement(Tt + "EarliestRecording", recording.Earliest.Value),
                latest == null ? null : new XElement(Tt + "LatestRecording", latest.Value),
                new XElement(Tt + "Content", Configured("Content")?.Value),
                recording.Tracks.Select(t => TrackInformationXml(Tt + "Track", recording, t)),
                new XElement(Tt + "RecordingStatus", IsRecording(recording.Token) ? "Recording" : recording.Earliest == null ? "Initiated" : "Stopped"));
            return wrapper == null ? information : new XElement(wrapper, information);
        }

        private XElement TrackInformationXml(XName name, StoredRecording recording, StoredTrack track)
        {
            return new XElement(name,
                new XElement(Tt + "TrackToken", track.Token),
                track.Configuration.Where(e => e.Name == Tt + "TrackType" || e.Name == Tt + "Description"),
                new XElement(Tt + "DataFrom", recording.Earliest ?? recording.Created),
                new XElement(Tt + "DataTo", LatestRecording(recording) ?? recording.Created));
        }

        /// <summary>
        /// Whether a recording token lies in a search scope (tt:SearchScope): all recordings, or the
        /// included ones.
        /// </summary>
        private static Func<string, bool> InScope(XElement scope)
        {
            var included = scope?.Elements(Tt + "IncludedRecordings").Select(e => e.Value).ToList();
            return token => included == null || included.Count == 0 || included.Contains(token);
        }

        /// <summary>
        /// Evaluates a recording information filter, an XPath expression whose names are the
        /// schema's element names without a prefix.
        /// </summary>
        private static bool Matches(XElement information, string filter)
        {
            var plain = new XElement(information);
            foreach (XElement element in plain.DescendantsAndSelf())
            {
                element.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
                element.Name = element.Name.LocalName;
            }
            object result;
            try
            {
                result = plain.XPathEvaluate(filter);
            }
            catch (XPathException)
            {
                throw new DeviceFault("InvalidArgVal", "The recording information filter is no XPath expression.");
            }
            return result is bool match ? match : result is double number ? number != 0 : result is string text ? text.Length > 0 : ((IEnumerable<object>)result).Any();
        }

        private XElement EventResult(RecordingEvent recordingEvent, DateTime time, bool startState)
        {
            return new XElement(Tt + "Result",
                new XElement(Tt + "RecordingToken", recordingEvent.RecordingToken),
                new XElement(Tt + "TrackToken", recordings.FirstOrDefault(r => r.Token == recordingEvent.RecordingToken)?.Tracks.FirstOrDefault()?.Token ?? string.Empty),
                new XElement(Tt + "Time", time),
                new XElement(Tt + "Event",
                    new XElement(Wsnt + "Topic", new XAttribute("Dialect", "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet"),
                        new XAttribute(XNamespace.Xmlns + "tns1", "http://www.onvif.org/ver10/topics"), "tns1:RecordingHistory/Recording/State"),
                    new XElement(Wsnt + "Message", new XElement(Tt + "Message", new XAttribute("UtcTime", recordingEvent.Time),
                        new XElement(Tt + "Source", new XElement(Tt + "SimpleItem", new XAttribute("Name", "RecordingToken"), new XAttribute("Value", recordingEvent.RecordingToken))),
                        new XElement(Tt + "Data", new XElement(Tt + "SimpleItem", new XAttribute("Name", "IsRecording"), new XAttribute("Value", recordingEvent.IsRecording)))))),
                new XElement(Tt + "StartStateEvent", startState));
        }

        private XElement StartSearch(XElement request, string response, string results, IEnumerable<XElement> found, DateTime start)
        {
            int maxMatches = (int?)request.Element(Tse + "MaxMatches") ?? int.MaxValue;
            var search = new Search { Token = "Search_" + ++searchCount, Results = results, Pending = new Queue<XElement>(found.Take(maxMatches)), Reached = start };
            searches.Add(search.Token, search);
            return new XElement(Tse + response, new XElement(Tse + "SearchToken", search.Token));
        }

        /// <summary>
        /// A search of data the stand-in does not record (PTZ positions, metadata, images), in the
        /// recording the request names if it names one: it finds nothing.
        /// </summary>
        private XElement StartEmptySearch(XElement request, string response, string results)
        {
            string recording = request.Element(Tse + "RecordingToken")?.Value;
            if (!string.IsNullOrEmpty(recording))
            {
                FindRecording(recording);
            }
            return StartSearch(request, response, results, Enumerable.Empty<XElement>(), (DateTime)request.Element(Tse + "StartPoint"));
        }

        /// <summary>
        /// The next page of a search's results, at most MaxResults of them, by the operation that
        /// hands out results of its kind.
        /// </summary>
        private XElement SearchResults(XElement request, string operation)
        {
            Search search = FindSearch(request.Element(Tse + "SearchToken")?.Value, operation);
            // MinResults and WaitTime are ignored, and the call returns at once with what is
            // pending, whereas an ONVIF device may wait up to WaitTime for MinResults. All results
            // are computed when the search starts, so a page is empty only after the queue has
            // been drained.
            int maxResults = (int?)request.Element(Tse + "MaxResults") ?? int.MaxValue;
            var page = new List<XElement>();
            while (page.Count < maxResults && search.Pending.Count > 0)
            {
                page.Add(search.Pending.Dequeue());
            }
            search.Reached = (DateTime?)page.LastOrDefault()?.Element(Tt + "Time") ?? search.Reached;
            return new XElement(Tse + (operation + "Response"), new XElement(Tse + "ResultList", new XElement(Tt + "SearchState", SearchState(search)), page));
        }

        /// <summary>
        /// Only Searching and Completed are reported; the stub never gives ONVIF's Queued or
        /// Unknown states, since a search's results all exist from its start.
        /// </summary>
        private static string SearchState(Search search) => search.Pending.Count > 0 ? "Searching" : "Completed";

        private Search FindSearch(string token, string results)
        {
            return token != null && searches.TryGetValue(token, out Search search) && (results == null || search.Results == results)
                ? search : throw new DeviceFault("InvalidToken", "The requested search token does not exist.");
        }
    }
}
