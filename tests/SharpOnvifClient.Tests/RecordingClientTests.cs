using System;
using System.Threading.Tasks;
using SharpOnvifClient.Recording;
using SharpOnvifClient.Replay;
using SharpOnvifClient.Search;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The recording, search and replay jobs through their clients against the stand-in device.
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
            await Recording().SetRecordingJobModeAsync(jobToken, "Active");

            RecordingJobStateInformation state = (await Recording().GetRecordingJobStateAsync(jobToken)).State;
            Assert.Equal("Active", state.State);
            Assert.Equal(track, Assert.Single(Assert.Single(state.Sources).Tracks.Track).Destination);

            await Recording().DeleteRecordingJobAsync(jobToken);
            await Recording().DeleteRecordingAsync(recording);
            Assert.DoesNotContain((await Recording().GetRecordingsAsync()).RecordingItem ?? new GetRecordingsResponseItem[0], i => i.RecordingToken == recording);
        }

        [Fact]
        public async Task RecordingSearchFindsTheVideoRecordingAndEnds()
        {
            (string recording, _) = await CreateRecordingWithVideoTrack("Search");
            var scope = new SearchScope { IncludedRecordings = new[] { recording }, RecordingInformationFilter = "boolean(//Track[TrackType = \"Video\"])" };
            string search = (await Search().FindRecordingsAsync(scope, 10, "PT10S")).SearchToken;

            FindRecordingResultList results = (await Search().GetRecordingSearchResultsAsync(search, 1, 10, "PT1S")).ResultList;
            Assert.Equal(SearchState.Completed, results.SearchState);
            RecordingInformation found = Assert.Single(results.RecordingInformation);
            Assert.Equal("Search", found.Source.Name);
            Assert.Equal(TrackType.Video, Assert.Single(found.Track).TrackType);

            await Search().EndSearchAsync(search);
        }

        [Fact]
        public async Task ReplayUriNamesTheRecordingAndTheSessionTimeoutIsKept()
        {
            (string recording, _) = await CreateRecordingWithVideoTrack("Replay");

            string uri = (await Replay().GetReplayUriAsync(RtspSetup(), recording)).Uri;
            Assert.Equal("rtsp://" + new Uri(fixture.Device.BaseUri).Authority + "/replay/" + recording, uri);

            await Replay().SetReplayConfigurationAsync(new ReplayConfiguration { SessionTimeout = "PT2M" });
            Assert.Equal("PT2M", (await Replay().GetReplayConfigurationAsync()).Configuration.SessionTimeout);
        }

        [Fact]
        public async Task UnknownRecordingTokenIsRefusedByRecordingSearchAndReplay()
        {
            foreach (Func<Task> call in new Func<Task>[]
            {
                () => Recording().GetRecordingConfigurationAsync("NoSuchRecording"),
                () => Search().GetRecordingInformationAsync("NoSuchRecording"),
                () => Replay().GetReplayUriAsync(RtspSetup(), "NoSuchRecording"),
            })
            {
                OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(call);
                Assert.Equal("NoRecording", fault.Subcode.Name);
            }
        }
    }
}
