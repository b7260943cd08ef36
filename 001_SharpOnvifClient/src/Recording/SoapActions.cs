namespace SharpOnvifClient.Recording
{
    /// <summary>
    /// Generated SOAP action registry for WCF service client <c>RecordingPort</c>.
    /// </summary>
    public static class SoapActions
    {
        /// <summary>
        /// Action for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        public const string GetServiceCapabilities = "http://www.onvif.org/ver10/recording/wsdl/GetServiceCapabilities";

        /// <summary>
        /// Action for operation <c>CreateRecording</c>.
        /// </summary>
        public const string CreateRecording = "http://www.onvif.org/ver10/recording/wsdl/CreateRecording";

        /// <summary>
        /// Action for operation <c>DeleteRecording</c>.
        /// </summary>
        public const string DeleteRecording = "http://www.onvif.org/ver10/recording/wsdl/DeleteRecording";

        /// <summary>
        /// Action for operation <c>GetRecordings</c>.
        /// </summary>
        public const string GetRecordings = "http://www.onvif.org/ver10/recording/wsdl/GetRecordings";

        /// <summary>
        /// Action for operation <c>SetRecordingConfiguration</c>.
        /// </summary>
        public const string SetRecordingConfiguration = "http://www.onvif.org/ver10/recording/wsdl/SetRecordingConfiguration";

        /// <summary>
        /// Action for operation <c>GetRecordingConfiguration</c>.
        /// </summary>
        public const string GetRecordingConfiguration = "http://www.onvif.org/ver10/recording/wsdl/GetRecordingConfiguration";

        /// <summary>
        /// Action for operation <c>GetRecordingOptions</c>.
        /// </summary>
        public const string GetRecordingOptions = "http://www.onvif.org/ver10/recording/wsdl/GetRecordingOptions";

        /// <summary>
        /// Action for operation <c>CreateTrack</c>.
        /// </summary>
        public const string CreateTrack = "http://www.onvif.org/ver10/recording/wsdl/CreateTrack";

        /// <summary>
        /// Action for operation <c>DeleteTrack</c>.
        /// </summary>
        public const string DeleteTrack = "http://www.onvif.org/ver10/recording/wsdl/DeleteTrack";

        /// <summary>
        /// Action for operation <c>GetTrackConfiguration</c>.
        /// </summary>
        public const string GetTrackConfiguration = "http://www.onvif.org/ver10/recording/wsdl/GetTrackConfiguration";

        /// <summary>
        /// Action for operation <c>SetTrackConfiguration</c>.
        /// </summary>
        public const string SetTrackConfiguration = "http://www.onvif.org/ver10/recording/wsdl/SetTrackConfiguration";

        /// <summary>
        /// Action for operation <c>CreateRecordingJob</c>.
        /// </summary>
        public const string CreateRecordingJob = "http://www.onvif.org/ver10/recording/wsdl/CreateRecordingJob";

        /// <summary>
        /// Action for operation <c>DeleteRecordingJob</c>.
        /// </summary>
        public const string DeleteRecordingJob = "http://www.onvif.org/ver10/recording/wsdl/DeleteRecordingJob";

        /// <summary>
        /// Action for operation <c>GetRecordingJobs</c>.
        /// </summary>
        public const string GetRecordingJobs = "http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobs";

        /// <summary>
        /// Action for operation <c>SetRecordingJobConfiguration</c>.
        /// </summary>
        public const string SetRecordingJobConfiguration = "http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobConfiguration";

        /// <summary>
        /// Action for operation <c>GetRecordingJobConfiguration</c>.
        /// </summary>
        public const string GetRecordingJobConfiguration = "http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobConfiguration";

        /// <summary>
        /// Action for operation <c>SetRecordingJobMode</c>.
        /// </summary>
        public const string SetRecordingJobMode = "http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobMode";

        /// <summary>
        /// Action for operation <c>GetRecordingJobState</c>.
        /// </summary>
        public const string GetRecordingJobState = "http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobState";

        /// <summary>
        /// Action for operation <c>ListRecordedSegments</c>.
        /// </summary>
        public const string ListRecordedSegments = "http://www.onvif.org/ver10/recording/wsdl/ListRecordedSegments";

        /// <summary>
        /// Action for operation <c>ExportRecordedSegments</c>.
        /// </summary>
        public const string ExportRecordedSegments = "http://www.onvif.org/ver10/recording/wsdl/ExportRecordedSegments";

        /// <summary>
        /// Action for operation <c>StopExportRecordedSegments</c>.
        /// </summary>
        public const string StopExportRecordedSegments = "http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedSegments";

        /// <summary>
        /// Action for operation <c>ExportRecordedData</c>.
        /// </summary>
        public const string ExportRecordedData = "http://www.onvif.org/ver10/recording/wsdl/ExportRecordedData";

        /// <summary>
        /// Action for operation <c>StopExportRecordedData</c>.
        /// </summary>
        public const string StopExportRecordedData = "http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedData";

        /// <summary>
        /// Action for operation <c>GetExportRecordedDataState</c>.
        /// </summary>
        public const string GetExportRecordedDataState = "http://www.onvif.org/ver10/recording/wsdl/GetExportRecordedDataState";

        /// <summary>
        /// Action for operation <c>OverrideSegmentDuration</c>.
        /// </summary>
        public const string OverrideSegmentDuration = "http://www.onvif.org/ver10/recording/wsdl/OverrideSegmentDuration";
    }
}
