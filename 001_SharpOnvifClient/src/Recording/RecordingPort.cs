using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using System.Xml;
using System;

namespace SharpOnvifClient.Recording
{
    /// <summary>
    /// Generated WCF port shape for container element <c>Port</c>.
    /// </summary>
    public interface RecordingPort
    {
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>CreateRecording</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateRecordingResponse> CreateRecordingAsync(CreateRecordingRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>CreateRecording</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateRecordingResponse> CreateRecordingAsync(RecordingConfiguration RecordingConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>DeleteRecording</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteRecordingResponse> DeleteRecordingAsync(DeleteRecordingRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>DeleteRecording</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteRecordingResponse> DeleteRecordingAsync(string RecordingToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordings</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingsResponse> GetRecordingsAsync(GetRecordingsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordings</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingsResponse> GetRecordingsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingConfigurationResponse> SetRecordingConfigurationAsync(SetRecordingConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingConfigurationResponse> SetRecordingConfigurationAsync(string RecordingToken, RecordingConfiguration RecordingConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingConfigurationResponse> GetRecordingConfigurationAsync(GetRecordingConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingConfigurationResponse> GetRecordingConfigurationAsync(string RecordingToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingOptions</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingOptionsResponse> GetRecordingOptionsAsync(GetRecordingOptionsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingOptions</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingOptionsResponse> GetRecordingOptionsAsync(string RecordingToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>CreateTrack</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateTrackResponse> CreateTrackAsync(CreateTrackRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>CreateTrack</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateTrackResponse> CreateTrackAsync(string RecordingToken, TrackConfiguration TrackConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>DeleteTrack</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteTrackResponse> DeleteTrackAsync(DeleteTrackRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>DeleteTrack</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteTrackResponse> DeleteTrackAsync(string RecordingToken, string TrackToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetTrackConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetTrackConfigurationResponse> GetTrackConfigurationAsync(GetTrackConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetTrackConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetTrackConfigurationResponse> GetTrackConfigurationAsync(string RecordingToken, string TrackToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetTrackConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetTrackConfigurationResponse> SetTrackConfigurationAsync(SetTrackConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetTrackConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetTrackConfigurationResponse> SetTrackConfigurationAsync(string RecordingToken, string TrackToken, TrackConfiguration TrackConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>CreateRecordingJob</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateRecordingJobResponse> CreateRecordingJobAsync(CreateRecordingJobRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>CreateRecordingJob</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateRecordingJobResponse> CreateRecordingJobAsync(RecordingJobConfiguration JobConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>DeleteRecordingJob</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteRecordingJobResponse> DeleteRecordingJobAsync(DeleteRecordingJobRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>DeleteRecordingJob</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteRecordingJobResponse> DeleteRecordingJobAsync(string JobToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobs</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobsResponse> GetRecordingJobsAsync(GetRecordingJobsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobs</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobsResponse> GetRecordingJobsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingJobConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(SetRecordingJobConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingJobConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(string JobToken, RecordingJobConfiguration JobConfiguration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobConfiguration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobConfigurationResponse> GetRecordingJobConfigurationAsync(GetRecordingJobConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobConfiguration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobConfigurationResponse> GetRecordingJobConfigurationAsync(string JobToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingJobMode</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingJobModeResponse> SetRecordingJobModeAsync(SetRecordingJobModeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetRecordingJobMode</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetRecordingJobModeResponse> SetRecordingJobModeAsync(string JobToken, string Mode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobState</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobStateResponse> GetRecordingJobStateAsync(GetRecordingJobStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetRecordingJobState</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetRecordingJobStateResponse> GetRecordingJobStateAsync(string JobToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>ListRecordedSegments</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ListRecordedSegmentsResponse> ListRecordedSegmentsAsync(ListRecordedSegmentsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>ListRecordedSegments</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ListRecordedSegmentsResponse> ListRecordedSegmentsAsync(DateTimeRange Time, string RecordingToken, int MaxResults, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>ExportRecordedSegments</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ExportRecordedSegmentsResponse> ExportRecordedSegmentsAsync(ExportRecordedSegmentsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>ExportRecordedSegments</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ExportRecordedSegmentsResponse> ExportRecordedSegmentsAsync(DateTimeRange Time, string RecordingToken, string Alias, string StorageToken, string Track, XmlElement[] Any, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>StopExportRecordedSegments</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<StopExportRecordedSegmentsResponse> StopExportRecordedSegmentsAsync(StopExportRecordedSegmentsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>StopExportRecordedSegments</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<StopExportRecordedSegmentsResponse> StopExportRecordedSegmentsAsync(string OperationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>ExportRecordedData</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ExportRecordedDataResponse> ExportRecordedDataAsync(ExportRecordedDataRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>ExportRecordedData</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ExportRecordedDataResponse> ExportRecordedDataAsync(DateTime StartPoint, DateTime EndPoint, SearchScope SearchScope, string FileFormat, StorageReferencePath StorageDestination, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>StopExportRecordedData</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<StopExportRecordedDataResponse> StopExportRecordedDataAsync(StopExportRecordedDataRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>StopExportRecordedData</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<StopExportRecordedDataResponse> StopExportRecordedDataAsync(string OperationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetExportRecordedDataState</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(GetExportRecordedDataStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetExportRecordedDataState</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(string OperationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>OverrideSegmentDuration</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<OverrideSegmentDurationResponse> OverrideSegmentDurationAsync(OverrideSegmentDurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>OverrideSegmentDuration</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<OverrideSegmentDurationResponse> OverrideSegmentDurationAsync(string TargetSegmentDuration, string Expiration, string RecordingConfiguration, CancellationToken cancellationToken = default);
    }
}
