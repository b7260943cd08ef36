// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The recording service: recordings with their tracks, the recording jobs that record into
    /// them, the segments they recorded and exports of those, which finish at once in memory. The
    /// recordings, their recorded span and their start and stop events are shared with the search
    /// and replay services.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trc = "http://www.onvif.org/ver10/recording/wsdl";

        private const int MaxRecordings = 4, MaxTracks = 4, MaxRecordingJobs = 4;
        private const string ExportFileFormat = "MP4";

        private sealed class StoredRecording
        {
            public string Token;
            public XElement[] Configuration;
            public readonly List<StoredTrack> Tracks = new();
            public DateTime Created = DateTime.UtcNow;
            public DateTime? Earliest, Latest;
        }

        private sealed record StoredTrack(string Token, XElement[] Configuration);

        private sealed class RecordingJob
        {
            public string Token;
            public XAttribute[] Attributes;
            public XElement[] Configuration;
            public XElement Xml(XName name) => new XElement(name, Attributes, Configuration);
            public string RecordingToken => Configuration.First(e => e.Name == Tt + "RecordingToken").Value;
            public string Mode => Configuration.First(e => e.Name == Tt + "Mode").Value;
        }

        private sealed record RecordingEvent(string RecordingToken, DateTime Time, bool IsRecording);

        /// <summary>
        /// An export of recorded segments or of recorded data, finished when it was asked for; its
        /// files (tt:FileProgress) are those of recorded data.
        /// </summary>
        private sealed record RecordingExport(bool Segments, XElement[] Files);

        private readonly List<StoredRecording> recordings = new List<StoredRecording>();
        private readonly List<RecordingJob> recordingJobs = new List<RecordingJob>();
        private readonly List<RecordingEvent> recordingEvents = new List<RecordingEvent>();
        private readonly Dictionary<string, RecordingExport> recordingExports = new Dictionary<string, RecordingExport>();
        private int recordingCount, trackCount, recordingJobCount, exportCount;

        private void AddRecordingService()
        {
            AddService("recording_service", Trc, new Dictionary<string, Func<XElement, XElement>>
            {
                ["CreateRecording"] = request =>
                {
                    if (recordings.Count == MaxRecordings)
                    {
                        throw new DeviceFault("MaxRecordings", "No more recordings can be created.");
                    }
                    var recording = new StoredRecording { Token = "Recording_" + ++recordingCount, Configuration = Children(request, Trc + "RecordingConfiguration") };
                    recordings.Add(recording);
                    return new XElement(Trc + "CreateRecordingResponse", new XElement(Trc + "RecordingToken", recording.Token));
                },
                ["DeleteRecording"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    foreach (RecordingJob job in recordingJobs.Where(j => j.RecordingToken == recording.Token).ToList())
                    {
                        ChangeRecordingJobs(() => recordingJobs.Remove(job));
                    }
                    recordings.Remove(recording);
                    return new XElement(Trc + "DeleteRecordingResponse");
                },
                ["GetRecordings"] = _ => new XElement(Trc + "GetRecordingsResponse", recordings.Select(r => new XElement(Trc + "RecordingItem",
                    new XElement(Tt + "RecordingToken", r.Token),
                    new XElement(Tt + "Configuration", r.Configuration),
                    new XElement(Tt + "Tracks", r.Tracks.Select(t => new XElement(Tt + "Track",
                        new XElement(Tt + "TrackToken", t.Token), new XElement(Tt + "Configuration", t.Configuration))))))),
                ["GetRecordingConfiguration"] = request => new XElement(Trc + "GetRecordingConfigurationResponse",
                    new XElement(Trc + "RecordingConfiguration", FindRecording(request.Element(Trc + "RecordingToken")?.Value).Configuration)),
                ["SetRecordingConfiguration"] = request =>
                {
                    FindRecording(request.Element(Trc + "RecordingToken")?.Value).Configuration = Children(request, Trc + "RecordingConfiguration");
                    return new XElement(Trc + "SetRecordingConfigurationResponse");
                },
                ["CreateTrack"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    if (recording.Tracks.Count == MaxTracks)
                    {
                        throw new DeviceFault("MaxTracks", "No more tracks can be created in the recording.");
                    }
                    string token = "Track_" + ++trackCount;
                    recording.Tracks.Add(new StoredTrack(token, Children(request, Trc + "TrackConfiguration")));
                    return new XElement(Trc + "CreateTrackResponse", new XElement(Trc + "TrackToken", token));
                },
                ["DeleteTrack"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    recording.Tracks.Remove(FindTrack(recording, request.Element(Trc + "TrackToken")?.Value));
                    return new XElement(Trc + "DeleteTrackResponse");
                },
                ["GetTrackConfiguration"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    return new XElement(Trc + "GetTrackConfigurationResponse",
                        new XElement(Trc + "TrackConfiguration", FindTrack(recording, request.Element(Trc + "TrackToken")?.Value).Configuration));
                },
                ["SetTrackConfiguration"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    int index = recording.Tracks.IndexOf(FindTrack(recording, request.Element(Trc + "TrackToken")?.Value));
                    recording.Tracks[index] = recording.Tracks[index] with { Configuration = Children(request, Trc + "TrackConfiguration") };
                    return new XElement(Trc + "SetTrackConfigurationResponse");
                },
                ["CreateRecordingJob"] = request =>
                {
                    if (recordingJobs.Count == MaxRecordingJobs)
                    {
                        throw new DeviceFault("MaxRecordingJobs", "No more recording jobs can be created.");
                    }
                    var job = new RecordingJob { Token = "RecordingJob_" + ++recordingJobCount };
                    (job.Attributes, job.Configuration) = JobConfiguration(request);
                    ChangeRecordingJobs(() => recordingJobs.Add(job));
                    return new XElement(Trc + "CreateRecordingJobResponse", new XElement(Trc + "JobToken", job.Token), job.Xml(Trc + "JobConfiguration"));
                },
                ["GetRecordingJobs"] = _ => new XElement(Trc + "GetRecordingJobsResponse", recordingJobs.Select(j => new XElement(Trc + "JobItem",
                    new XElement(Tt + "JobToken", j.Token), j.Xml(Tt + "JobConfiguration")))),
                ["GetRecordingJobConfiguration"] = request => new XElement(Trc + "GetRecordingJobConfigurationResponse",
                    FindRecordingJob(request.Element(Trc + "JobToken")?.Value).Xml(Trc + "JobConfiguration")),
                ["SetRecordingJobConfiguration"] = request =>
                {
                    RecordingJob job = FindRecordingJob(request.Element(Trc + "JobToken")?.Value);
                    (XAttribute[] attributes, XElement[] configuration) = JobConfiguration(request);
                    ChangeRecordingJobs(() => (job.Attributes, job.Configuration) = (attributes, configuration));
                    return new XElement(Trc + "SetRecordingJobConfigurationResponse", job.Xml(Trc + "JobConfiguration"));
                },
                ["SetRecordingJobMode"] = request =>
                {
                    RecordingJob job = FindRecordingJob(request.Element(Trc + "JobToken")?.Value);
                    string mode = CheckJobMode(request.Element(Trc + "Mode")?.Value);
                    ChangeRecordingJobs(() => job.Configuration.First(e => e.Name == Tt + "Mode").Value = mode);
                    return new XElement(Trc + "SetRecordingJobModeResponse");
                },
                ["GetRecordingJobState"] = request =>
                {
                    RecordingJob job = FindRecordingJob(request.Element(Trc + "JobToken")?.Value);
                    return new XElement(Trc + "GetRecordingJobStateResponse", new XElement(Trc + "State",
                        new XElement(Tt + "RecordingToken", job.RecordingToken),
                        new XElement(Tt + "State", job.Mode),
                        job.Configuration.Where(e => e.Name == Tt + "Source" && e.Element(Tt + "SourceToken") != null).Select(source => new XElement(Tt + "Sources",
                            source.Element(Tt + "SourceToken"),
                            new XElement(Tt + "State", job.Mode),
                            new XElement(Tt + "Tracks", source.Elements(Tt + "Tracks").Select(track => new XElement(Tt + "Track",
                                track.Element(Tt + "SourceTag"), track.Element(Tt + "Destination"), new XElement(Tt + "State", job.Mode))))))));
                },
                ["DeleteRecordingJob"] = request =>
                {
                    RecordingJob job = FindRecordingJob(request.Element(Trc + "JobToken")?.Value);
                    ChangeRecordingJobs(() => recordingJobs.Remove(job));
                    return new XElement(Trc + "DeleteRecordingJobResponse");
                },
                ["GetRecordingOptions"] = request =>
                {
                    int spareTracks = MaxTracks - FindRecording(request.Element(Trc + "RecordingToken")?.Value).Tracks.Count;
                    return new XElement(Trc + "GetRecordingOptionsResponse", new XElement(Trc + "Options",
                        new XElement(Trc + "Job", new XAttribute("Spare", MaxRecordingJobs - recordingJobs.Count),
                            new XAttribute("CompatibleSources", string.Join(" ", profiles.Select(p => p.Token)))),
                        new XElement(Trc + "Track", new XAttribute("SpareTotal", spareTracks), new XAttribute("SpareVideo", spareTracks),
                            new XAttribute("SpareAudio", spareTracks), new XAttribute("SpareMetadata", spareTracks))));
                },
                ["ListRecordedSegments"] = ListRecordedSegments,
                ["ExportRecordedSegments"] = request =>
                {
                    StoredRecording recording = FindRecording(request.Element(Trc + "RecordingToken")?.Value);
                    string track = request.Element(Trc + "Track")?.Value;
                    if (!string.IsNullOrEmpty(track))
                    {
                        FindTrack(recording, track);
                    }
                    // A segment export here has no files and is complete the moment it is created,
                    // because no media is ever written. A real device writes the exported segments
                    // over time.
                    return new XElement(Trc + "ExportRecordedSegmentsResponse",
                        new XElement(Trc + "OperationToken", StartExport(new RecordingExport(true, Array.Empty<XElement>()))));
                },
                ["StopExportRecordedSegments"] = request =>
                {
                    recordingExports.Remove(FindExport(request, true));
                    return new XElement(Trc + "StopExportRecordedSegmentsResponse");
                },
                ["ExportRecordedData"] = ExportRecordedData,
                ["GetExportRecordedDataState"] = request => ExportState(request, "GetExportRecordedDataStateResponse"),
                ["StopExportRecordedData"] = request =>
                {
                    XElement state = ExportState(request, "StopExportRecordedDataResponse");
                    recordingExports.Remove(FindExport(request, false));
                    return state;
                },
                ["OverrideSegmentDuration"] = request =>
                {
                    // Only the recording token and the two durations are checked. Segmenting
                    // itself never changes, so ListRecordedSegments returns the same results
                    // afterwards. A real device applies the new target duration until the
                    // expiration.
                    FindRecording(request.Element(Trc + "RecordingConfiguration")?.Value);
                    CheckDuration(request.Element(Trc + "TargetSegmentDuration")?.Value, "The target segment duration");
                    CheckDuration(request.Element(Trc + "Expiration")?.Value, "The expiration");
                    return new XElement(Trc + "OverrideSegmentDurationResponse");
                },
                ["GetServiceCapabilities"] = _ => new XElement(Trc + "GetServiceCapabilitiesResponse", new XElement(Trc + "Capabilities",
                    new XAttribute("DynamicRecordings", true), new XAttribute("DynamicTracks", true), new XAttribute("MaxRecordings", MaxRecordings),
                    new XAttribute("MaxRecordingJobs", MaxRecordingJobs), new XAttribute("Options", true), new XAttribute("MetadataRecording", true),
                    new XAttribute("SupportedExportFileFormats", ExportFileFormat), new XAttribute("OverrideSegmentDuration", true), new XAttribute("SegmentExport", true))),
            });
        }

        /// <summary>
        /// The recorded segments of a recording that overlap the requested time: one for each
        /// stretch it was recorded in, from a start to a stop event or, while it records, to now.
        /// </summary>
        private XElement ListRecordedSegments(XElement request)
        {
            string token = FindRecording(request.Element(Trc + "RecordingToken")?.Value).Token;
            XElement time = request.Element(Trc + "Time");
            DateTime from = (DateTime?)time?.Element(Tt + "From") ?? DateTime.MinValue, until = (DateTime?)time?.Element(Tt + "Until") ?? DateTime.MaxValue;
            int maxResults = (int?)request.Element(Trc + "MaxResults") ?? int.MaxValue;
            var segments = new List<(DateTime Start, DateTime End)>();
            DateTime? start = null;
            foreach (RecordingEvent e in recordingEvents.Where(e => e.RecordingToken == token))
            {
                if (!e.IsRecording && start != null)
                {
                    segments.Add((start.Value, e.Time));
                }
                start = e.IsRecording ? e.Time : null;
            }
            if (start != null)
            {
                segments.Add((start.Value, DateTime.UtcNow));
            }
            segments.RemoveAll(s => s.End < from || s.Start > until);
            // The segments are built from the job start and stop events alone, with no media
            // behind them. Every segment therefore reports the fixed media type video/mp4,
            // whatever tracks the recording has.
            return new XElement(Trc + "ListRecordedSegmentsResponse", new XElement(Trc + "Results",
                segments.Take(maxResults).Select(s => new XElement(Trc + "Segment",
                    new XElement(Trc + "StartTime", s.Start), new XElement(Trc + "EndTime", s.End), new XElement(Trc + "MediaType", "video/mp4"))),
                new XElement(Trc + "HasMoreResults", segments.Count > maxResults)));
        }

        /// <summary>
        /// Exports the recordings in the search scope, one file each under the destination's
        /// relative path; the export is complete at once.
        /// </summary>
        private XElement ExportRecordedData(XElement request)
        {
            string format = request.Element(Trc + "FileFormat")?.Value;
            if (format != ExportFileFormat)
            {
                throw new DeviceFault("InvalidArgVal", "The device exports " + ExportFileFormat + " files only.");
            }
            Func<string, bool> inScope = InScope(request.Element(Trc + "SearchScope"));
            string path = request.Element(Trc + "StorageDestination")?.Element(Tt + "RelativePath")?.Value;
            // The stub reads only FileFormat, SearchScope and the destination's RelativePath from
            // the request. Each in-scope recording is listed as one file at progress 1 from the
            // start, and no file is written. A real device writes the files and reports their
            // progress as the export goes on.
            XElement[] files = recordings.Where(r => inScope(r.Token)).Select(r => new XElement(Tt + "FileProgress",
                new XElement(Tt + "FileName", (string.IsNullOrEmpty(path) ? "" : path.TrimEnd('/') + "/") + r.Token + ".mp4"),
                new XElement(Tt + "Progress", 1))).ToArray();
            return new XElement(Trc + "ExportRecordedDataResponse",
                new XElement(Trc + "OperationToken", StartExport(new RecordingExport(false, files))),
                files.Select(f => new XElement(Trc + "FileNames", f.Element(Tt + "FileName").Value)));
        }

        private string StartExport(RecordingExport export)
        {
            string token = "Export_" + ++exportCount;
            recordingExports.Add(token, export);
            return token;
        }

        private string FindExport(XElement request, bool segments)
        {
            string token = request.Element(Trc + "OperationToken")?.Value;
            return token != null && recordingExports.TryGetValue(token, out RecordingExport export) && export.Segments == segments
                ? token : throw new DeviceFault("InvalidArgVal", "No export has the operation token " + token + ".", "NotFound");
        }

        private XElement ExportState(XElement request, string response)
        {
            // Progress is always 1 here because every export is finished when it is created.
            // Stopping an export therefore only forgets it and never cuts an export short.
            return new XElement(Trc + response, new XElement(Trc + "Progress", 1),
                new XElement(Trc + "FileProgressStatus", recordingExports[FindExport(request, false)].Files));
        }

        private static void CheckDuration(string value, string what)
        {
            try
            {
                XmlConvert.ToTimeSpan(value);
            }
            catch (Exception ex) when (ex is FormatException or ArgumentNullException)
            {
                throw new DeviceFault("InvalidArgVal", what + " is no duration.");
            }
        }

        /// <summary>
        /// A recording job's configuration from the request, its attributes (ScheduleToken) and its
        /// elements, once its recording and mode are checked.
        /// </summary>
        private (XAttribute[], XElement[]) JobConfiguration(XElement request)
        {
            XElement[] configuration = Children(request, Trc + "JobConfiguration");
            FindRecording(configuration.FirstOrDefault(e => e.Name == Tt + "RecordingToken")?.Value);
            CheckJobMode(configuration.FirstOrDefault(e => e.Name == Tt + "Mode")?.Value);
            return (request.Element(Trc + "JobConfiguration").Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new XAttribute(a)).ToArray(), configuration);
        }

        /// <summary>
        /// Copies of the child elements of a request's element, kept as the stored configuration.
        /// </summary>
        private static XElement[] Children(XElement request, XName name)
        {
            return request.Element(name)?.Elements().Select(e => new XElement(e)).ToArray()
                ?? throw new DeviceFault("InvalidArgVal", "The request holds no " + name.LocalName + ".");
        }

        private StoredRecording FindRecording(string token)
        {
            return recordings.FirstOrDefault(r => r.Token == token) ?? throw new DeviceFault("NoRecording", "The requested recording token does not exist.");
        }

        private static StoredTrack FindTrack(StoredRecording recording, string token)
        {
            return recording.Tracks.FirstOrDefault(t => t.Token == token) ?? throw new DeviceFault("NoTrack", "The requested track token does not exist.");
        }

        private RecordingJob FindRecordingJob(string token)
        {
            return recordingJobs.FirstOrDefault(j => j.Token == token) ?? throw new DeviceFault("NoRecordingJob", "The requested recording job token does not exist.");
        }

        private static string CheckJobMode(string mode)
        {
            return mode is "Active" or "Idle" ? mode : throw new DeviceFault("BadMode", "A recording job's mode is Active or Idle.");
        }

        private bool IsRecording(string recordingToken) => recordingJobs.Any(j => j.RecordingToken == recordingToken && j.Mode == "Active");

        /// <summary>
        /// Makes a change to the jobs; a recording that starts or stops recording by it gets its
        /// recorded span moved and a recording state event.
        /// </summary>
        private void ChangeRecordingJobs(Action change)
        {
            var before = recordings.ToDictionary(r => r.Token, r => IsRecording(r.Token));
            change();
            DateTime now = DateTime.UtcNow;
            foreach (StoredRecording recording in recordings.Where(r => IsRecording(r.Token) != before[r.Token]))
            {
                recording.Earliest ??= now;
                recording.Latest = now;
                recordingEvents.Add(new RecordingEvent(recording.Token, now, IsRecording(recording.Token)));
            }
        }
    }
}
