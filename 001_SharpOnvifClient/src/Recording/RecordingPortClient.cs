/*
 * Wraps the operations of the ONVIF Recording service as asynchronous SOAP calls against a device
 * endpoint fixed at construction. Each operation comes as a pair of methods. The first takes a
 * ready request object and hands it to the inherited InvokeAsync, along with the SOAP action, the
 * service namespace, the operation's element name and a factory for the matching response type.
 * The second builds that request from loose arguments and delegates to the first. The constructors
 * only choose the settings passed to the base class, and the ResolveXmlType override supplies the
 * base class's mapping from XML names to contract types; the class keeps no fields of its own.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Recording
{
    /// <summary>
    /// Implementing RecordingPort lets callers depend on the interface instead of this concrete
    /// client. Whatever happens with the endpoint and settings happens inside SoapClientBase.
    /// </summary>
    public class RecordingPortClient : SoapClientBase, RecordingPort
    {
        /// <summary>
        /// Builds OnvifClientSettings with its parameterless constructor, so no user name or
        /// password is handed to the base class.
        /// </summary>
        public RecordingPortClient(string endpointUri)
            : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// Wraps the credentials in OnvifClientSettings before the base class sees them. The
        /// strings are forwarded exactly as given, with no checks here for null or empty values.
        /// </summary>
        public RecordingPortClient(string endpointUri, string userName, string password)
            : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Accepts any IClientSettings implementation and gives it to the base class unchanged. Use
        /// this overload when the two convenience constructors do not offer the needed
        /// configuration.
        /// </summary>
        public RecordingPortClient(string endpointUri, IClientSettings settings)
            : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Overrides the base class hook that turns an XML namespace and local name into a contract
        /// type. The lookup is left entirely to XmlTypeFactory, so recognising a further type means
        /// changing that factory, not this client.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }

        /// <summary>
        /// The action string is the namespace argument followed by a slash and the operation name,
        /// and the third argument repeats that operation name. Every operation below follows this
        /// pattern, so a copied method needs all three strings changed together or the call will
        /// describe a different operation.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            // The response is supplied as a factory lambda rather than an instance, which leaves
            // the base class to decide when the response object is created.
            return base.InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/recording/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/recording/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// The operation needs no input, so this overload sends a freshly constructed empty
        /// request. Leaving cancellationToken at default means the call cannot be cancelled from
        /// outside.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
        {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <summary>
        /// Routes through the shared InvokeAsync with the CreateRecording action, namespace and
        /// element name, and a factory for CreateRecordingResponse.
        /// </summary>
        public Task<CreateRecordingResponse> CreateRecordingAsync(CreateRecordingRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateRecordingResponse>("http://www.onvif.org/ver10/recording/wsdl/CreateRecording", "http://www.onvif.org/ver10/recording/wsdl", "CreateRecording", request, () => new CreateRecordingResponse(), cancellationToken);
        }

        /// <summary>
        /// The configuration becomes the request's only constructor argument. The request-object
        /// overload must be used to set anything the constructor does not accept.
        /// </summary>
        public Task<CreateRecordingResponse> CreateRecordingAsync(RecordingConfiguration RecordingConfiguration, CancellationToken cancellationToken = default)
        {
            return CreateRecordingAsync(new CreateRecordingRequest(RecordingConfiguration), cancellationToken);
        }

        /// <summary>
        /// Sends the DeleteRecording action for the recording named in the request object.
        /// </summary>
        public Task<DeleteRecordingResponse> DeleteRecordingAsync(DeleteRecordingRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteRecordingResponse>("http://www.onvif.org/ver10/recording/wsdl/DeleteRecording", "http://www.onvif.org/ver10/recording/wsdl", "DeleteRecording", request, () => new DeleteRecordingResponse(), cancellationToken);
        }

        /// <summary>
        /// The token string is passed into the request unchanged. This method does not check
        /// whether the recording exists.
        /// </summary>
        public Task<DeleteRecordingResponse> DeleteRecordingAsync(string RecordingToken, CancellationToken cancellationToken = default)
        {
            return DeleteRecordingAsync(new DeleteRecordingRequest(RecordingToken), cancellationToken);
        }

        /// <summary>
        /// Same invocation pattern as the other request overloads, with GetRecordingsResponse as
        /// the result type.
        /// </summary>
        public Task<GetRecordingsResponse> GetRecordingsAsync(GetRecordingsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingsResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordings", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordings", request, () => new GetRecordingsResponse(), cancellationToken);
        }

        /// <summary>
        /// Like GetServiceCapabilitiesAsync, this overload has nothing to fill in, so it sends a
        /// new empty request.
        /// </summary>
        public Task<GetRecordingsResponse> GetRecordingsAsync(CancellationToken cancellationToken = default)
        {
            return GetRecordingsAsync(new GetRecordingsRequest(), cancellationToken);
        }

        /// <summary>
        /// Sends SetRecordingConfiguration with whatever token and configuration the request object
        /// carries.
        /// </summary>
        public Task<SetRecordingConfigurationResponse> SetRecordingConfigurationAsync(SetRecordingConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetRecordingConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/SetRecordingConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "SetRecordingConfiguration", request, () => new SetRecordingConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Arguments reach the request constructor in the order token, then configuration.
        /// Reordering parameters here without changing that constructor would swap their roles.
        /// </summary>
        public Task<SetRecordingConfigurationResponse> SetRecordingConfigurationAsync(string RecordingToken, RecordingConfiguration RecordingConfiguration, CancellationToken cancellationToken = default)
        {
            return SetRecordingConfigurationAsync(new SetRecordingConfigurationRequest(RecordingToken, RecordingConfiguration), cancellationToken);
        }

        /// <summary>
        /// Invokes GetRecordingConfiguration and expects a GetRecordingConfigurationResponse back
        /// from the base class.
        /// </summary>
        public Task<GetRecordingConfigurationResponse> GetRecordingConfigurationAsync(GetRecordingConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordingConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordingConfiguration", request, () => new GetRecordingConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Only the recording token is needed, so the request is built from that single string.
        /// </summary>
        public Task<GetRecordingConfigurationResponse> GetRecordingConfigurationAsync(string RecordingToken, CancellationToken cancellationToken = default)
        {
            return GetRecordingConfigurationAsync(new GetRecordingConfigurationRequest(RecordingToken), cancellationToken);
        }

        /// <summary>
        /// Same pattern for GetRecordingOptions.
        /// </summary>
        public Task<GetRecordingOptionsResponse> GetRecordingOptionsAsync(GetRecordingOptionsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingOptionsResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordingOptions", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordingOptions", request, () => new GetRecordingOptionsResponse(), cancellationToken);
        }

        /// <summary>
        /// Forwards the token into a new GetRecordingOptionsRequest and awaits nothing itself. The
        /// returned task is the one produced by the request overload.
        /// </summary>
        public Task<GetRecordingOptionsResponse> GetRecordingOptionsAsync(string RecordingToken, CancellationToken cancellationToken = default)
        {
            return GetRecordingOptionsAsync(new GetRecordingOptionsRequest(RecordingToken), cancellationToken);
        }

        /// <summary>
        /// Sends CreateTrack with the recording token and track configuration held by the request
        /// object.
        /// </summary>
        public Task<CreateTrackResponse> CreateTrackAsync(CreateTrackRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateTrackResponse>("http://www.onvif.org/ver10/recording/wsdl/CreateTrack", "http://www.onvif.org/ver10/recording/wsdl", "CreateTrack", request, () => new CreateTrackResponse(), cancellationToken);
        }

        /// <summary>
        /// The recording token comes first and the track configuration second, matching the order
        /// the request constructor takes them.
        /// </summary>
        public Task<CreateTrackResponse> CreateTrackAsync(string RecordingToken, TrackConfiguration TrackConfiguration, CancellationToken cancellationToken = default)
        {
            return CreateTrackAsync(new CreateTrackRequest(RecordingToken, TrackConfiguration), cancellationToken);
        }

        /// <summary>
        /// Invokes DeleteTrack.
        /// </summary>
        public Task<DeleteTrackResponse> DeleteTrackAsync(DeleteTrackRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteTrackResponse>("http://www.onvif.org/ver10/recording/wsdl/DeleteTrack", "http://www.onvif.org/ver10/recording/wsdl", "DeleteTrack", request, () => new DeleteTrackResponse(), cancellationToken);
        }

        /// <summary>
        /// A track is addressed by two tokens, the recording token followed by the track token.
        /// Both go into the request in that order.
        /// </summary>
        public Task<DeleteTrackResponse> DeleteTrackAsync(string RecordingToken, string TrackToken, CancellationToken cancellationToken = default)
        {
            return DeleteTrackAsync(new DeleteTrackRequest(RecordingToken, TrackToken), cancellationToken);
        }

        /// <summary>
        /// Invokes GetTrackConfiguration.
        /// </summary>
        public Task<GetTrackConfigurationResponse> GetTrackConfigurationAsync(GetTrackConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetTrackConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/GetTrackConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "GetTrackConfiguration", request, () => new GetTrackConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Uses the same two-token addressing as DeleteTrackAsync: recording token first, then
        /// track token.
        /// </summary>
        public Task<GetTrackConfigurationResponse> GetTrackConfigurationAsync(string RecordingToken, string TrackToken, CancellationToken cancellationToken = default)
        {
            return GetTrackConfigurationAsync(new GetTrackConfigurationRequest(RecordingToken, TrackToken), cancellationToken);
        }

        /// <summary>
        /// Invokes SetTrackConfiguration.
        /// </summary>
        public Task<SetTrackConfigurationResponse> SetTrackConfigurationAsync(SetTrackConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetTrackConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/SetTrackConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "SetTrackConfiguration", request, () => new SetTrackConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Three arguments are passed positionally into the request: recording token, track token,
        /// then the new configuration.
        /// </summary>
        public Task<SetTrackConfigurationResponse> SetTrackConfigurationAsync(string RecordingToken, string TrackToken, TrackConfiguration TrackConfiguration, CancellationToken cancellationToken = default)
        {
            return SetTrackConfigurationAsync(new SetTrackConfigurationRequest(RecordingToken, TrackToken, TrackConfiguration), cancellationToken);
        }

        /// <summary>
        /// Invokes CreateRecordingJob with the job configuration carried by the request.
        /// </summary>
        public Task<CreateRecordingJobResponse> CreateRecordingJobAsync(CreateRecordingJobRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<CreateRecordingJobResponse>("http://www.onvif.org/ver10/recording/wsdl/CreateRecordingJob", "http://www.onvif.org/ver10/recording/wsdl", "CreateRecordingJob", request, () => new CreateRecordingJobResponse(), cancellationToken);
        }

        /// <summary>
        /// The job configuration is the only input, so it is the request constructor's single
        /// argument.
        /// </summary>
        public Task<CreateRecordingJobResponse> CreateRecordingJobAsync(RecordingJobConfiguration JobConfiguration, CancellationToken cancellationToken = default)
        {
            return CreateRecordingJobAsync(new CreateRecordingJobRequest(JobConfiguration), cancellationToken);
        }

        /// <summary>
        /// Invokes DeleteRecordingJob.
        /// </summary>
        public Task<DeleteRecordingJobResponse> DeleteRecordingJobAsync(DeleteRecordingJobRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<DeleteRecordingJobResponse>("http://www.onvif.org/ver10/recording/wsdl/DeleteRecordingJob", "http://www.onvif.org/ver10/recording/wsdl", "DeleteRecordingJob", request, () => new DeleteRecordingJobResponse(), cancellationToken);
        }

        /// <summary>
        /// Jobs are addressed by their own JobToken rather than by a recording token.
        /// </summary>
        public Task<DeleteRecordingJobResponse> DeleteRecordingJobAsync(string JobToken, CancellationToken cancellationToken = default)
        {
            return DeleteRecordingJobAsync(new DeleteRecordingJobRequest(JobToken), cancellationToken);
        }

        /// <summary>
        /// Invokes GetRecordingJobs.
        /// </summary>
        public Task<GetRecordingJobsResponse> GetRecordingJobsAsync(GetRecordingJobsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingJobsResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobs", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordingJobs", request, () => new GetRecordingJobsResponse(), cancellationToken);
        }

        /// <summary>
        /// Parameterless like GetRecordingsAsync: it sends an empty request and relies on the
        /// request overload for the action strings.
        /// </summary>
        public Task<GetRecordingJobsResponse> GetRecordingJobsAsync(CancellationToken cancellationToken = default)
        {
            return GetRecordingJobsAsync(new GetRecordingJobsRequest(), cancellationToken);
        }

        /// <summary>
        /// Invokes SetRecordingJobConfiguration.
        /// </summary>
        public Task<SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(SetRecordingJobConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetRecordingJobConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "SetRecordingJobConfiguration", request, () => new SetRecordingJobConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// The job token precedes the configuration, matching the request constructor.
        /// </summary>
        public Task<SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(string JobToken, RecordingJobConfiguration JobConfiguration, CancellationToken cancellationToken = default)
        {
            return SetRecordingJobConfigurationAsync(new SetRecordingJobConfigurationRequest(JobToken, JobConfiguration), cancellationToken);
        }

        /// <summary>
        /// Invokes GetRecordingJobConfiguration.
        /// </summary>
        public Task<GetRecordingJobConfigurationResponse> GetRecordingJobConfigurationAsync(GetRecordingJobConfigurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingJobConfigurationResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobConfiguration", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordingJobConfiguration", request, () => new GetRecordingJobConfigurationResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from the job token alone.
        /// </summary>
        public Task<GetRecordingJobConfigurationResponse> GetRecordingJobConfigurationAsync(string JobToken, CancellationToken cancellationToken = default)
        {
            return GetRecordingJobConfigurationAsync(new GetRecordingJobConfigurationRequest(JobToken), cancellationToken);
        }

        /// <summary>
        /// Invokes SetRecordingJobMode.
        /// </summary>
        public Task<SetRecordingJobModeResponse> SetRecordingJobModeAsync(SetRecordingJobModeRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<SetRecordingJobModeResponse>("http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobMode", "http://www.onvif.org/ver10/recording/wsdl", "SetRecordingJobMode", request, () => new SetRecordingJobModeResponse(), cancellationToken);
        }

        /// <summary>
        /// Mode is a plain string and goes into the request without validation here. Whatever value
        /// the caller gives is what the request carries.
        /// </summary>
        public Task<SetRecordingJobModeResponse> SetRecordingJobModeAsync(string JobToken, string Mode, CancellationToken cancellationToken = default)
        {
            return SetRecordingJobModeAsync(new SetRecordingJobModeRequest(JobToken, Mode), cancellationToken);
        }

        /// <summary>
        /// Invokes GetRecordingJobState.
        /// </summary>
        public Task<GetRecordingJobStateResponse> GetRecordingJobStateAsync(GetRecordingJobStateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetRecordingJobStateResponse>("http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobState", "http://www.onvif.org/ver10/recording/wsdl", "GetRecordingJobState", request, () => new GetRecordingJobStateResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the state query from the job token alone.
        /// </summary>
        public Task<GetRecordingJobStateResponse> GetRecordingJobStateAsync(string JobToken, CancellationToken cancellationToken = default)
        {
            return GetRecordingJobStateAsync(new GetRecordingJobStateRequest(JobToken), cancellationToken);
        }

        /// <summary>
        /// Invokes ListRecordedSegments.
        /// </summary>
        public Task<ListRecordedSegmentsResponse> ListRecordedSegmentsAsync(ListRecordedSegmentsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<ListRecordedSegmentsResponse>("http://www.onvif.org/ver10/recording/wsdl/ListRecordedSegments", "http://www.onvif.org/ver10/recording/wsdl", "ListRecordedSegments", request, () => new ListRecordedSegmentsResponse(), cancellationToken);
        }

        /// <summary>
        /// Time, RecordingToken and MaxResults are passed in that order to the request constructor.
        /// MaxResults is a non-nullable int, so this overload always supplies a number for it.
        /// </summary>
        public Task<ListRecordedSegmentsResponse> ListRecordedSegmentsAsync(DateTimeRange Time, string RecordingToken, int MaxResults, CancellationToken cancellationToken = default)
        {
            return ListRecordedSegmentsAsync(new ListRecordedSegmentsRequest(Time, RecordingToken, MaxResults), cancellationToken);
        }

        /// <summary>
        /// Invokes ExportRecordedSegments.
        /// </summary>
        public Task<ExportRecordedSegmentsResponse> ExportRecordedSegmentsAsync(ExportRecordedSegmentsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<ExportRecordedSegmentsResponse>("http://www.onvif.org/ver10/recording/wsdl/ExportRecordedSegments", "http://www.onvif.org/ver10/recording/wsdl", "ExportRecordedSegments", request, () => new ExportRecordedSegmentsResponse(), cancellationToken);
        }

        /// <summary>
        /// All six values are forwarded positionally. The Any array of XmlElement is handed to the
        /// request as the same array reference, which lets a caller attach extra XML elements
        /// without this client knowing their types.
        /// </summary>
        public Task<ExportRecordedSegmentsResponse> ExportRecordedSegmentsAsync(DateTimeRange Time, string RecordingToken, string Alias, string StorageToken, string Track, XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            return ExportRecordedSegmentsAsync(new ExportRecordedSegmentsRequest(Time, RecordingToken, Alias, StorageToken, Track, Any), cancellationToken);
        }

        /// <summary>
        /// Invokes StopExportRecordedSegments.
        /// </summary>
        public Task<StopExportRecordedSegmentsResponse> StopExportRecordedSegmentsAsync(StopExportRecordedSegmentsRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<StopExportRecordedSegmentsResponse>("http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedSegments", "http://www.onvif.org/ver10/recording/wsdl", "StopExportRecordedSegments", request, () => new StopExportRecordedSegmentsResponse(), cancellationToken);
        }

        /// <summary>
        /// Stopping an export takes the OperationToken of that export, not a recording or job
        /// token.
        /// </summary>
        public Task<StopExportRecordedSegmentsResponse> StopExportRecordedSegmentsAsync(string OperationToken, CancellationToken cancellationToken = default)
        {
            return StopExportRecordedSegmentsAsync(new StopExportRecordedSegmentsRequest(OperationToken), cancellationToken);
        }

        /// <summary>
        /// Invokes ExportRecordedData.
        /// </summary>
        public Task<ExportRecordedDataResponse> ExportRecordedDataAsync(ExportRecordedDataRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<ExportRecordedDataResponse>("http://www.onvif.org/ver10/recording/wsdl/ExportRecordedData", "http://www.onvif.org/ver10/recording/wsdl", "ExportRecordedData", request, () => new ExportRecordedDataResponse(), cancellationToken);
        }

        /// <summary>
        /// StartPoint and EndPoint are DateTime values passed unchanged. This overload does not
        /// compare them, so any ordering requirement is left to the request type or the device.
        /// </summary>
        public Task<ExportRecordedDataResponse> ExportRecordedDataAsync(DateTime StartPoint, DateTime EndPoint, SearchScope SearchScope, string FileFormat, StorageReferencePath StorageDestination, CancellationToken cancellationToken = default)
        {
            return ExportRecordedDataAsync(new ExportRecordedDataRequest(StartPoint, EndPoint, SearchScope, FileFormat, StorageDestination), cancellationToken);
        }

        /// <summary>
        /// Invokes StopExportRecordedData.
        /// </summary>
        public Task<StopExportRecordedDataResponse> StopExportRecordedDataAsync(StopExportRecordedDataRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<StopExportRecordedDataResponse>("http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedData", "http://www.onvif.org/ver10/recording/wsdl", "StopExportRecordedData", request, () => new StopExportRecordedDataResponse(), cancellationToken);
        }

        /// <summary>
        /// Takes the same kind of OperationToken as StopExportRecordedSegmentsAsync, but targets
        /// the data export operation.
        /// </summary>
        public Task<StopExportRecordedDataResponse> StopExportRecordedDataAsync(string OperationToken, CancellationToken cancellationToken = default)
        {
            return StopExportRecordedDataAsync(new StopExportRecordedDataRequest(OperationToken), cancellationToken);
        }

        /// <summary>
        /// Invokes GetExportRecordedDataState.
        /// </summary>
        public Task<GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(GetExportRecordedDataStateRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<GetExportRecordedDataStateResponse>("http://www.onvif.org/ver10/recording/wsdl/GetExportRecordedDataState", "http://www.onvif.org/ver10/recording/wsdl", "GetExportRecordedDataState", request, () => new GetExportRecordedDataStateResponse(), cancellationToken);
        }

        /// <summary>
        /// Queries state by OperationToken and wraps it in the request as its single argument.
        /// </summary>
        public Task<GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(string OperationToken, CancellationToken cancellationToken = default)
        {
            return GetExportRecordedDataStateAsync(new GetExportRecordedDataStateRequest(OperationToken), cancellationToken);
        }

        /// <summary>
        /// Invokes OverrideSegmentDuration, following the same pattern as every other request
        /// overload in this client.
        /// </summary>
        public Task<OverrideSegmentDurationResponse> OverrideSegmentDurationAsync(OverrideSegmentDurationRequest request, CancellationToken cancellationToken = default)
        {
            return base.InvokeAsync<OverrideSegmentDurationResponse>("http://www.onvif.org/ver10/recording/wsdl/OverrideSegmentDuration", "http://www.onvif.org/ver10/recording/wsdl", "OverrideSegmentDuration", request, () => new OverrideSegmentDurationResponse(), cancellationToken);
        }

        /// <summary>
        /// All three parameters are strings, including RecordingConfiguration. They are passed in
        /// the order target duration, expiration, recording configuration, so positional callers
        /// must match that order exactly.
        /// </summary>
        public Task<OverrideSegmentDurationResponse> OverrideSegmentDurationAsync(string TargetSegmentDuration, string Expiration, string RecordingConfiguration, CancellationToken cancellationToken = default)
        {
            return OverrideSegmentDurationAsync(new OverrideSegmentDurationRequest(TargetSegmentDuration, Expiration, RecordingConfiguration), cancellationToken);
        }

    }
}
