/*
 * Exercises the recording, search and replay services, plus capability reads from receiver and
 * display. The shared helper creates a recording with one video track, and each test names its
 * recording differently. Tests then add jobs, exports, searches or replay requests against that
 * recording. The stated cap of four recordings makes deletion matter when tests make more. Failure
 * cases share one loop that expects NoRecording from each service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SharpOnvifClient.Display;
using SharpOnvifClient.Receiver;
using SharpOnvifClient.Recording;
using SharpOnvifClient.Replay;
using SharpOnvifClient.Search;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The recording, search and replay jobs through their clients against the stand-in device. The
    /// device holds four recordings at most, so the tests that make more delete theirs.
    /// </summary>
    public class RecordingClientTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture fixture;

        public RecordingClientTests(DeviceFixture fixture) => this.fixture = fixture;

        private RecordingPortClient Recording() => new RecordingPortClient(fixture.Device.BaseUri + "onvif/recording_service", DeviceFixture.User, DeviceFixture.Password);

        private SearchPortClient Search() => new SearchPortClient(fixture.Device.BaseUri + "onvif/search_service", DeviceFixture.User, DeviceFixture.Password);

        private ReplayPortClient Replay() => new ReplayPortClient(fixture.Device.BaseUri + "onvif/replay_service", DeviceFixture.User, DeviceFixture.Password);

        private static StreamSetup RtspSetup() =>
            new StreamSetup { Stream = StreamType.RTPUnicast, Transport = new Transport { Protocol = TransportProtocol.RTSP } };

        /// <summary>
        /// The recording's source name and SourceId both come from the given name, which lets the
        /// search test tell its recording apart. Both tokens are returned so callers can address
        /// the track.
        /// </summary>
        private async Task<(string Recording, string Track)> CreateRecordingWithVideoTrack(string name)
        {
            var configuration = new RecordingConfiguration
            {
                Source = new RecordingSourceInformation { SourceId = "urn:stand-in:" + name, Name = name, Location = "Hall", Description = "Door camera", Address = fixture.Device.BaseUri },
                Content = "Entrance",
                MaximumRetentionTime = "PT24H",
            };
            string recording = (await Recording().CreateRecordingAsync(configuration)).RecordingToken;
            string track = (await Recording().CreateTrackAsync(recording, new TrackConfiguration { TrackType = TrackType.Video, Description = "Main" })).TrackToken;
            return (recording, track);
        }

        [Fact]
        public async Task RecordingWithATrackAndAnActiveJobIsReadAndDeleted()
        {
            (string recording, string track) = await CreateRecordingWithVideoTrack("Job");
            Assert.Equal(TrackType.Video, (await Recording().GetTrackConfigurationAsync(recording, track)).TrackConfiguration.TrackType);

            var job = new RecordingJobConfiguration
            {
                RecordingToken = recording,
                Mode = "Idle",
                Priority = 1,
                Source = new[] { new RecordingJobSource { SourceToken = new SourceReference { Token = "Profile_1" }, Tracks = new[] { new RecordingJobTrack { SourceTag = "V", Destination = track } } } },
            };
            string jobToken = (await Recording().CreateRecordingJobAsync(job)).JobToken;
            // The job is created Idle and only then set Active, so the job state below shows the
            // mode change.
            await Recording().SetRecordingJobModeAsync(jobToken, "Active");

            RecordingJobStateInformation state = (await Recording().GetRecordingJobStateAsync(jobToken)).State;
            Assert.Equal("Active", state.State);
            // The state must hold exactly one source with exactly one track, whose destination is
            // the track created above.
            Assert.Equal(track, Assert.Single(Assert.Single(state.Sources).Tracks.Track).Destination);

            await Recording().DeleteRecordingJobAsync(jobToken);
            await Recording().DeleteRecordingAsync(recording);
            // The item list is null when no recordings remain, hence the fallback to an empty
            // array.
            Assert.DoesNotContain((await Recording().GetRecordingsAsync()).RecordingItem ?? new GetRecordingsResponseItem[0], i => i.RecordingToken == recording);
        }

        [Fact]
        public async Task TrackAndJobAreReconfiguredAndTheRecordedSegmentsListedAndExported()
        {
            (string recording, string track) = await CreateRecordingWithVideoTrack("Export");
            await Recording().SetTrackConfigurationAsync(recording, track, new TrackConfiguration { TrackType = TrackType.Video, Description = "Side" });
            Assert.Equal("Side", (await Recording().GetTrackConfigurationAsync(recording, track)).TrackConfiguration.Description);

            // This job has a schedule token and no sources. The following set changes its mode and
            // priority together.
            var job = new RecordingJobConfiguration { ScheduleToken = "Schedule_1", RecordingToken = recording, Mode = "Idle", Priority = 1 };
            string jobToken = (await Recording().CreateRecordingJobAsync(job)).JobToken;
            job.Mode = "Active";
            job.Priority = 2;
            await Recording().SetRecordingJobConfigurationAsync(jobToken, job);
            RecordingJobConfiguration read = (await Recording().GetRecordingJobConfigurationAsync(jobToken)).JobConfiguration;
            // Comparing tuples checks priority, mode and schedule in one assertion.
            Assert.Equal((2, "Active", "Schedule_1"), (read.Priority, read.Mode, read.ScheduleToken));
            Assert.Equal("Schedule_1", (await Recording().GetRecordingJobsAsync()).JobItem.Single(j => j.JobToken == jobToken).JobConfiguration.ScheduleToken);
            // The job goes back to Idle before segments are listed.
            await Recording().SetRecordingJobModeAsync(jobToken, "Idle");

            // The window is one hour either side of now, so it covers whatever the device has just
            // recorded.
            var hour = new DateTimeRange { From = DateTime.UtcNow.AddHours(-1), Until = DateTime.UtcNow.AddHours(1) };
            SegmentListResult segments = (await Recording().ListRecordedSegmentsAsync(hour, recording, 10)).Results;
            // Exactly one segment is expected, and its end lies after its start.
            Assert.True(Assert.Single(segments.Segment).EndTime > segments.Segment[0].StartTime);
            // An export is started and then stopped at once through its operation token. Only the
            // round trip is checked.
            await Recording().StopExportRecordedSegmentsAsync((await Recording().ExportRecordedSegmentsAsync(hour, recording, null, null, track, null)).OperationToken);

            // The capability is confirmed first, so the override call that follows is one the
            // service claims to support.
            Assert.True((await Recording().GetServiceCapabilitiesAsync()).Capabilities.OverrideSegmentDuration);
            await Recording().OverrideSegmentDurationAsync("PT10S", "PT1H", recording);

            var scope = new SearchScope { IncludedRecordings = new[] { recording } };
            ExportRecordedDataResponse export = await Recording().ExportRecordedDataAsync(hour.From, hour.Until, scope, "MP4", new StorageReferencePath { RelativePath = "exports" });
            FileProgress file = Assert.Single((await Recording().GetExportRecordedDataStateAsync(export.OperationToken)).FileProgressStatus.FileProgress);
            // The export reports a single file whose name matches the one returned at start, with
            // progress 1, meaning complete.
            Assert.Equal((Assert.Single(export.FileNames), 1f), (file.FileName, file.Progress));
            await Recording().StopExportRecordedDataAsync(export.OperationToken);
            // After the stop, the operation token is no longer known, and reading its state
            // faults.
            await Assert.ThrowsAsync<OnvifFaultException>(() => Recording().GetExportRecordedDataStateAsync(export.OperationToken));

            await Recording().DeleteRecordingAsync(recording);
        }

        [Fact]
        public async Task SearchesOfUnrecordedDataFindNothingAndTheServicesDescribeThemselves()
        {
            (string recording, string track) = await CreateRecordingWithVideoTrack("Attributes");
            MediaAttributes attributes = Assert.Single((await Search().GetMediaAttributesAsync(new[] { recording }, DateTime.UtcNow)).MediaAttributes);
            // The attributes list one track, carrying the token and the video type from the
            // helper.
            Assert.Equal((track, TrackType.Video), (Assert.Single(attributes.TrackAttributes).TrackInformation.TrackToken, attributes.TrackAttributes[0].TrackInformation.TrackType));

            string ptz = (await Search().FindPTZPositionAsync(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow, new SearchScope(), new PTZPositionFilter(), 10, "PT10S")).SearchToken;
            FindPTZPositionResultList positions = (await Search().GetPTZPositionSearchResultsAsync(ptz, 1, 10, "PT1S")).ResultList;
            // A search over nothing yet recorded completes with no results, so Result is null.
            Assert.Equal((SearchState.Completed, null), (positions.SearchState, positions.Result));
            string metadata = (await Search().FindMetadataAsync(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow, new SearchScope(), new MetadataFilter(), 10, "PT10S")).SearchToken;
            Assert.Null((await Search().GetMetadataSearchResultsAsync(metadata, 1, 10, "PT1S")).ResultList.Result);
            // The natural-language and image searches are only checked for reaching Completed.
            string text = (await Search().SearchImageByNLAsync(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow, recording, "a red car", 0.5f, 10, "PT10S")).SearchToken;
            Assert.Equal(SearchState.Completed, (await Search().GetNLSearchResultsAsync(text, 1, 10, "PT1S")).ResultList.SearchState);
            string image = (await Search().SearchImageByImageAsync(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow, recording, "http://127.0.0.1/car.jpg", null, 10, "PT10S")).SearchToken;
            Assert.Equal(SearchState.Completed, (await Search().GetImageSearchResultsAsync(image, 1, 10, "PT1S")).ResultList.SearchState);

            Assert.True((await Search().GetServiceCapabilitiesAsync()).Capabilities.ImageSearch);
            Assert.False((await Replay().GetServiceCapabilitiesAsync()).Capabilities.ReversePlayback);
            // A receiver count above zero shows that the receiver service states it can hold
            // receivers.
            Assert.True((await new ReceiverPortClient(fixture.Device.BaseUri + "onvif/receiver_service", DeviceFixture.User, DeviceFixture.Password).GetServiceCapabilitiesAsync()).Capabilities.SupportedReceivers > 0);
            Assert.False((await new DisplayPortClient(fixture.Device.BaseUri + "onvif/display_service", DeviceFixture.User, DeviceFixture.Password).GetServiceCapabilitiesAsync()).Capabilities.FixedLayout);
            await Recording().DeleteRecordingAsync(recording);
        }

        [Fact]
        public async Task RecordingSearchFindsTheVideoRecordingAndEnds()
        {
            (string recording, _) = await CreateRecordingWithVideoTrack("Search");
            // The XPath filter keeps recordings that have at least one Video track. Together with
            // the included token, the search should find only this recording.
            var scope = new SearchScope { IncludedRecordings = new[] { recording }, RecordingInformationFilter = "boolean(//Track[TrackType = \"Video\"])" };
            string search = (await Search().FindRecordingsAsync(scope, 10, "PT10S")).SearchToken;

            FindRecordingResultList results = (await Search().GetRecordingSearchResultsAsync(search, 1, 10, "PT1S")).ResultList;
            Assert.Equal(SearchState.Completed, results.SearchState);
            RecordingInformation found = Assert.Single(results.RecordingInformation);
            // The found source name is the name passed to the helper.
            Assert.Equal("Search", found.Source.Name);
            Assert.Equal(TrackType.Video, Assert.Single(found.Track).TrackType);

            // Ending the search releases its token.
            await Search().EndSearchAsync(search);
        }

        [Fact]
        public async Task ReplayUriNamesTheRecordingAndTheSessionTimeoutIsKept()
        {
            (string recording, _) = await CreateRecordingWithVideoTrack("Replay");

            string uri = (await Replay().GetReplayUriAsync(RtspSetup(), recording)).Uri;
            Assert.Equal("rtsp://" + new Uri(fixture.Device.BaseUri).Authority + "/replay/" + recording, uri);

            // The replay configuration belongs to the device, not to a recording, so the value set
            // is read straight back.
            await Replay().SetReplayConfigurationAsync(new ReplayConfiguration { SessionTimeout = "PT2M" });
            Assert.Equal("PT2M", (await Replay().GetReplayConfigurationAsync()).Configuration.SessionTimeout);
        }

        [Fact]
        public async Task UnknownRecordingTokenIsRefusedByRecordingSearchAndReplay()
        {
            // Each of the three services must refuse the same unknown token the same way.
            foreach (Func<Task> call in new Func<Task>[]
            {
                () => Recording().GetRecordingConfigurationAsync("NoSuchRecording"),
                () => Search().GetRecordingInformationAsync("NoSuchRecording"),
                () => Replay().GetReplayUriAsync(RtspSetup(), "NoSuchRecording"),
            })
            {
                OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(call);
                // Every call must fault with subcode NoRecording.
                Assert.Equal("NoRecording", fault.Subcode.Name);
            }
        }
    }
}
