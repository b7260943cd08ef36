// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The recording service: recordings with their tracks and the recording jobs that record into
    /// them. The recordings, their recorded span and their start and stop events are shared with the
    /// search and replay services.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trc = "http://www.onvif.org/ver10/recording/wsdl";

        private const int MaxRecordings = 4, MaxTracks = 4, MaxRecordingJobs = 4;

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
            public XElement[] Configuration;
            public string RecordingToken => Configuration.First(e => e.Name == Tt + "RecordingToken").Value;
            public string Mode => Configuration.First(e => e.Name == Tt + "Mode").Value;
        }

        private sealed record RecordingEvent(string RecordingToken, DateTime Time, bool IsRecording);

        private readonly List<StoredRecording> recordings = new List<StoredRecording>();
        private readonly List<RecordingJob> recordingJobs = new List<RecordingJob>();
        private readonly List<RecordingEvent> recordingEvents = new List<RecordingEvent>();
        private int recordingCount, trackCount, recordingJobCount;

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
                ["CreateRecordingJob"] = request =>
                {
                    if (recordingJobs.Count == MaxRecordingJobs)
                    {
                        throw new DeviceFault("MaxRecordingJobs", "No more recording jobs can be created.");
                    }
                    var job = new RecordingJob { Token = "RecordingJob_" + ++recordingJobCount, Configuration = Children(request, Trc + "JobConfiguration") };
                    FindRecording(job.Configuration.FirstOrDefault(e => e.Name == Tt + "RecordingToken")?.Value);
                    CheckJobMode(job.Configuration.FirstOrDefault(e => e.Name == Tt + "Mode")?.Value);
                    ChangeRecordingJobs(() => recordingJobs.Add(job));
                    return new XElement(Trc + "CreateRecordingJobResponse",
                        new XElement(Trc + "JobToken", job.Token), new XElement(Trc + "JobConfiguration", job.Configuration));
                },
                ["GetRecordingJobs"] = _ => new XElement(Trc + "GetRecordingJobsResponse", recordingJobs.Select(j => new XElement(Trc + "JobItem",
                    new XElement(Tt + "JobToken", j.Token), new XElement(Tt + "JobConfiguration", j.Configuration)))),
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
            });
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
