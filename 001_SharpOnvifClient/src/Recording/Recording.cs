/*
 * Maps ONVIF recording-service messages to and from XML. Each class derives from XmlContract and
 * overrides hooks that write its attributes and child elements and read them back one node at a
 * time. Writing follows the Order values on the properties. Reading matches each node by local
 * name plus namespace, so input order is not checked and a repeated known element overwrites the
 * earlier value. Classes with Any or AnyAttr arrays append every unmatched node and pass those
 * arrays to reader.Trim in EndXmlRead; the others return false for unmatched elements. The final
 * factory forwards type lookups to the common library.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording
{
    /// <summary>
    /// One recorded segment: a start and end time, a media type string, and any extra elements and
    /// attributes, which are kept rather than dropped. Unlike the request and response classes
    /// below, it carries no XmlRoot attribute and no type-name override.
    /// </summary>
    public class SegmentListResultSegment : XmlContract {
        
        /// <summary>
        /// StartTime and EndTime are non-nullable DateTime values with no Specified flag. An unset
        /// one still holds default(DateTime), and WriteXmlContent writes it out anyway.
        /// </summary>
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        private string mediaTypeField;
        
        /// <summary>
        /// Child elements that do not match StartTime, EndTime or MediaType in the recording wsdl
        /// namespace. ReadXmlElement fills it one element at a time, and WriteXmlContent re-emits
        /// it after MediaType.
        /// </summary>
        private System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Attributes of the segment element. The class declares no named attributes, so
        /// ReadXmlAttribute routes every attribute here.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
        
        /// <summary>
        /// Order 3 places the captured extras after the three named elements, which is also where
        /// WriteXmlContent writes them.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// Only the captured extra attributes are written, because the segment has no attributes of
        /// its own.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Writes the three known elements in their declared Order 0, 1 and 2, then the extra
        /// elements. Unknown content therefore always follows MediaType in the output, wherever it
        /// appeared in the input.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // writer.ToXml turns the DateTime into its XML text form; ReadXmlElement parses it
            // back with the matching reader.ToDateTime.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "StartTime", writer.ToXml(this.startTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "EndTime", writer.ToXml(this.endTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "MediaType", this.mediaTypeField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Accepts every attribute: each one is appended to anyAttrField and true is returned, so
        /// no attribute is reported as unhandled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// A known name is claimed only when its namespace is also the recording wsdl namespace.
        /// For example, a StartTime element in any other namespace falls through to the Any list
        /// instead of setting startTimeField.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            // If StartTime appears twice, the second value overwrites the first.
            case "StartTime" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.startTimeField = reader.ToDateTime(reader.ReadElementText());
                return true;
            case "EndTime" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.endTimeField = reader.ToDateTime(reader.ReadElementText());
                return true;
            case "MediaType" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.mediaTypeField = reader.ReadElementText();
                return true;
            }
            // Anything unmatched is stored rather than skipped, which is why this method returns
            // true on every path.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Passes both extra-node arrays through reader.Trim once, after the per-node Append calls
        /// have built them up.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    /// <summary>
    /// Request body for setting a recording's configuration: the token naming the recording and the
    /// new configuration object. Unknown child elements are not kept; ReadXmlElement returns false
    /// for them.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingConfiguration", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingConfigurationRequest : XmlContract
    {
        
        private string recordingTokenField;
        
        /// <summary>
        /// Written under the element name RecordingConfiguration in the wsdl namespace, but typed
        /// as the schema-namespace RecordingConfiguration (see WriteXmlContent).
        /// </summary>
        private RecordingConfiguration recordingConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken {
            get {
                return this.recordingTokenField;
            }
            set {
                this.recordingTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecordingConfiguration RecordingConfiguration {
            get {
                return this.recordingConfigurationField;
            }
            set {
                this.recordingConfigurationField = value;
            }
        }

        /// <summary>
        /// Leaves both fields null. They are then set through the properties or filled by
        /// ReadXmlElement.
        /// </summary>
        public SetRecordingConfigurationRequest()
        {
        }

        /// <summary>
        /// Stores both arguments as given, so a null token or configuration stays null.
        /// </summary>
        public SetRecordingConfigurationRequest(string recordingToken, RecordingConfiguration recordingConfiguration)
        {
            this.recordingTokenField = recordingToken;
            this.recordingConfigurationField = recordingConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
            // The first two arguments name the element and the last two name its schema type in
            // the ver10/schema namespace. Element and type share the local name but not the
            // namespace.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "RecordingConfiguration", this.recordingConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "RecordingToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.recordingTokenField = reader.ReadElementText();
                return true;
            // ReadElementObject is given a factory lambda rather than an instance. Its result is
            // assigned to the field, replacing whatever object the field held before.
            case "RecordingConfiguration" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.recordingConfigurationField = reader.ReadElementObject(() => new RecordingConfiguration());
                return true;
            }
            // Returns false for any other element, including a RecordingToken in a foreign
            // namespace, because this class has no Any list to absorb it.
            return false;
        }
    }
    
    /// <summary>
    /// Empty response with no fields and no overrides, so this class writes no content of its own
    /// into the element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingConfigurationResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingConfigurationResponse : XmlContract {
    }
    
    /// <summary>
    /// Request pairing a job token with a full job configuration. It follows the same shape and
    /// namespace rules as SetRecordingConfigurationRequest.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingJobConfiguration", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingJobConfigurationRequest : XmlContract
    {
        
        private string jobTokenField;
        
        private RecordingJobConfiguration jobConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobToken {
            get {
                return this.jobTokenField;
            }
            set {
                this.jobTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecordingJobConfiguration JobConfiguration {
            get {
                return this.jobConfigurationField;
            }
            set {
                this.jobConfigurationField = value;
            }
        }

        public SetRecordingJobConfigurationRequest()
        {
        }

        public SetRecordingJobConfigurationRequest(string jobToken, RecordingJobConfiguration jobConfiguration)
        {
            this.jobTokenField = jobToken;
            this.jobConfigurationField = jobConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
            // Element JobConfiguration in the wsdl namespace, typed as RecordingJobConfiguration
            // in the ver10/schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
        }

        /// <summary>
        /// Elements are matched by local name plus the wsdl namespace; any other element gets
        /// false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "JobToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.jobTokenField = reader.ReadElementText();
                return true;
            case "JobConfiguration" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Response that carries back a job configuration. It has a single child, so ReadXmlElement
    /// uses one if test rather than a switch.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingJobConfigurationResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingJobConfigurationResponse : XmlContract {
        
        private RecordingJobConfiguration jobConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RecordingJobConfiguration JobConfiguration {
            get {
                return this.jobConfigurationField;
            }
            set {
                this.jobConfigurationField = value;
            }
        }

        public SetRecordingJobConfigurationResponse()
        {
        }

        public SetRecordingJobConfigurationResponse(RecordingJobConfiguration jobConfiguration)
        {
            this.jobConfigurationField = jobConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
        }

        /// <summary>
        /// Only a JobConfiguration element in the recording wsdl namespace is consumed; everything
        /// else returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "JobConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Request that changes a job's mode. Both the token and the mode are plain strings written as
    /// element text.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingJobMode", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingJobModeRequest : XmlContract
    {
        
        private string jobTokenField;
        
        /// <summary>
        /// Held as free text. Nothing in this class compares the value against any set of modes
        /// before it is written.
        /// </summary>
        private string modeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobToken {
            get {
                return this.jobTokenField;
            }
            set {
                this.jobTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        public SetRecordingJobModeRequest()
        {
        }

        public SetRecordingJobModeRequest(string jobToken, string mode)
        {
            this.jobTokenField = jobToken;
            this.modeField = mode;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "JobToken", this.jobTokenField);
            // Mode is written after JobToken, matching Order 1.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "Mode", this.modeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "JobToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.jobTokenField = reader.ReadElementText();
                return true;
            case "Mode" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.modeField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("SetRecordingJobModeResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetRecordingJobModeResponse : XmlContract {
    }
    
    /// <summary>
    /// Request aimed at one track of one recording. Both tokens together pick the track, and the
    /// new track configuration follows them in that element order.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetTrackConfiguration", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetTrackConfigurationRequest : XmlContract
    {
        
        private string recordingTokenField;
        
        private string trackTokenField;
        
        /// <summary>
        /// Written as a nested object; see the type arguments in WriteXmlContent.
        /// </summary>
        private TrackConfiguration trackConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken {
            get {
                return this.recordingTokenField;
            }
            set {
                this.recordingTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrackToken {
            get {
                return this.trackTokenField;
            }
            set {
                this.trackTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TrackConfiguration TrackConfiguration {
            get {
                return this.trackConfigurationField;
            }
            set {
                this.trackConfigurationField = value;
            }
        }

        public SetTrackConfigurationRequest()
        {
        }

        public SetTrackConfigurationRequest(string recordingToken, string trackToken, TrackConfiguration trackConfiguration)
        {
            this.recordingTokenField = recordingToken;
            this.trackTokenField = trackToken;
            this.trackConfigurationField = trackConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "TrackToken", this.trackTokenField);
            // TrackConfiguration element in the wsdl namespace, typed as the schema-namespace
            // TrackConfiguration.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "TrackConfiguration", this.trackConfigurationField, "http://www.onvif.org/ver10/schema", "TrackConfiguration");
        }

        /// <summary>
        /// Each of the three known names is checked together with the wsdl namespace; a later
        /// duplicate overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "RecordingToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.recordingTokenField = reader.ReadElementText();
                return true;
            case "TrackToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.trackTokenField = reader.ReadElementText();
                return true;
            case "TrackConfiguration" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.trackConfigurationField = reader.ReadElementObject(() => new TrackConfiguration());
                return true;
            }
            // Unknown elements are rejected with false, and nothing about them is retained.
            return false;
        }
    }
    
    /// <summary>
    /// Empty response with no members.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SetTrackConfigurationResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class SetTrackConfigurationResponse : XmlContract {
    }
    
    /// <summary>
    /// Request to stop a data export, identified only by its operation token.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StopExportRecordedData", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class StopExportRecordedDataRequest : XmlContract
    {
        
        private string operationTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OperationToken {
            get {
                return this.operationTokenField;
            }
            set {
                this.operationTokenField = value;
            }
        }

        public StopExportRecordedDataRequest()
        {
        }

        /// <summary>
        /// Sets only the token; null is stored as null.
        /// </summary>
        public StopExportRecordedDataRequest(string operationToken)
        {
            this.operationTokenField = operationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "OperationToken", this.operationTokenField);
        }

        /// <summary>
        /// There is a single known child, so a direct name and namespace test takes the place of
        /// the switch.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "OperationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.operationTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Reply to stopping a recorded-data export: overall progress, a per-file progress list and any
    /// further elements. Unlike the segment class it keeps no extra attributes, so it overrides no
    /// attribute hooks.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StopExportRecordedDataResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class StopExportRecordedDataResponse : XmlContract {
        /// <summary>
        /// Non-nullable float with no Specified flag, so 0 is written when it was never set.
        /// </summary>
        private float progressField;

        /// <summary>
        /// Per-file status, read back as a nested ArrayOfFileProgress object.
        /// </summary>
        private ArrayOfFileProgress fileProgressStatusField;

        /// <summary>
        /// Collects every child element that is not matched as Progress or FileProgressStatus.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ArrayOfFileProgress FileProgressStatus {
            get {
                return this.fileProgressStatusField;
            }
            set {
                this.fileProgressStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        public StopExportRecordedDataResponse()
        {
        }

        /// <summary>
        /// Stores the three arguments as given. The array is held by reference, so later changes
        /// the caller makes to it show up in the output.
        /// </summary>
        public StopExportRecordedDataResponse(float progress, ArrayOfFileProgress fileProgressStatus, System.Xml.XmlElement[] any)
        {
            this.progressField = progress;
            this.fileProgressStatusField = fileProgressStatus;
            this.anyField = any;
        }

        /// <summary>
        /// Writes Progress, then FileProgressStatus, then the captured extras, matching Order 0 to
        /// 2.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // writer.ToXml formats the float as element text; ReadXmlElement parses it back with
            // reader.ToSingle.
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "Progress", writer.ToXml(this.progressField));
            // Element named FileProgressStatus in the wsdl namespace, typed as ArrayOfFileProgress
            // in the ver10/schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/recording/wsdl", "FileProgressStatus", this.fileProgressStatusField, "http://www.onvif.org/ver10/schema", "ArrayOfFileProgress");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Returns true on every path. Known names fill their fields, and any other element,
        /// including a Progress in a foreign namespace, is appended to anyField.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            case "Progress" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.progressField = reader.ToSingle(reader.ReadElementText());
                return true;
            case "FileProgressStatus" when reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl":
                this.fileProgressStatusField = reader.ReadElementObject(() => new ArrayOfFileProgress());
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Only the element array is trimmed, because this class has no attribute array.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
    
    /// <summary>
    /// Request to stop a segments export, also addressed by operation token. It has the same shape
    /// as StopExportRecordedDataRequest, but its response below is empty.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StopExportRecordedSegments", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class StopExportRecordedSegmentsRequest : XmlContract
    {
        
        /// <summary>
        /// Written as element text under OperationToken in the wsdl namespace.
        /// </summary>
        private string operationTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OperationToken {
            get {
                return this.operationTokenField;
            }
            set {
                this.operationTokenField = value;
            }
        }

        public StopExportRecordedSegmentsRequest()
        {
        }

        public StopExportRecordedSegmentsRequest(string operationToken)
        {
            this.operationTokenField = operationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/recording/wsdl", "OperationToken", this.operationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "OperationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/recording/wsdl")
            {
                this.operationTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Empty response with no members, unlike the data-export reply above.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StopExportRecordedSegmentsResponse", Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class StopExportRecordedSegmentsResponse : XmlContract {
    }
    
    /// <summary>
    /// Capacity information carried entirely as four optional integer attributes plus any extra
    /// attributes; it has no child elements. It is the only class here that declares XmlType and
    /// overrides XmlTypeName and XmlTypeNamespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public class TrackOptions : XmlContract {
        
        /// <summary>
        /// Each Spare value is paired with a Specified flag. The value is written only when its
        /// flag is true, and reading the attribute sets both.
        /// </summary>
        private int spareTotalField;
        
        /// <summary>
        /// Setting SpareTotal through its property does not set this flag. Example: SpareTotal = 5
        /// alone writes no SpareTotal attribute, while also setting SpareTotalSpecified = true
        /// writes SpareTotal="5".
        /// </summary>
        private bool spareTotalFieldSpecified;
        
        private int spareVideoField;
        
        private bool spareVideoFieldSpecified;
        
        private int spareAudioField;
        
        private bool spareAudioFieldSpecified;
        
        private int spareMetadataField;

        private bool spareMetadataFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareTotal {
            get {
                return this.spareTotalField;
            }
            set {
                this.spareTotalField = value;
            }
        }

        /// <summary>
        /// Marked XmlIgnore: this is a control flag that decides whether SpareTotal is emitted, not
        /// data of its own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareTotalSpecified {
            get {
                return this.spareTotalFieldSpecified;
            }
            set {
                this.spareTotalFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareVideo {
            get {
                return this.spareVideoField;
            }
            set {
                this.spareVideoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareVideoSpecified {
            get {
                return this.spareVideoFieldSpecified;
            }
            set {
                this.spareVideoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareAudio {
            get {
                return this.spareAudioField;
            }
            set {
                this.spareAudioField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareAudioSpecified {
            get {
                return this.spareAudioFieldSpecified;
            }
            set {
                this.spareAudioFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareMetadata {
            get {
                return this.spareMetadataField;
            }
            set {
                this.spareMetadataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareMetadataSpecified {
            get {
                return this.spareMetadataFieldSpecified;
            }
            set {
                this.spareMetadataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Holds every attribute other than the four Spare names without a namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// Returns the schema type name for this class. Together with XmlTypeNamespace it matches
        /// the XmlType attribute on the class.
        /// </summary>
        protected override string XmlTypeName
        {
            get { return "TrackOptions"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/recording/wsdl"; }
        }

        /// <summary>
        /// Writes each Spare attribute with a null namespace, and only when its flag is set, then
        /// the captured extra attributes. Example: if only spareVideoFieldSpecified is true and
        /// spareVideoField is 2, the output is just SpareVideo="2" plus any extras.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.spareTotalFieldSpecified)
            {
                writer.WriteAttributeString(null, "SpareTotal", writer.ToXml(this.spareTotalField));
            }
            if (this.spareVideoFieldSpecified)
            {
                writer.WriteAttributeString(null, "SpareVideo", writer.ToXml(this.spareVideoField));
            }
            if (this.spareAudioFieldSpecified)
            {
                writer.WriteAttributeString(null, "SpareAudio", writer.ToXml(this.spareAudioField));
            }
            if (this.spareMetadataFieldSpecified)
            {
                writer.WriteAttributeString(null, "SpareMetadata", writer.ToXml(this.spareMetadataField));
            }
            // Extra attributes always come after the four known ones in the output.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// A known name counts only when it has no namespace (null or empty URI). A SpareTotal
        /// attribute bound to a namespace is kept in AnyAttr instead of setting the field.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
            // The text is converted with reader.ToInt32 and the flag is set, so a round trip keeps
            // track of which attributes were present. For example, a SpareTotal of 0 that was
            // present stays distinct from an absent one.
            case "SpareTotal" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.spareTotalField = reader.ToInt32(reader.AttributeValue);
                this.spareTotalFieldSpecified = true;
                return true;
            case "SpareVideo" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.spareVideoField = reader.ToInt32(reader.AttributeValue);
                this.spareVideoFieldSpecified = true;
                return true;
            case "SpareAudio" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.spareAudioField = reader.ToInt32(reader.AttributeValue);
                this.spareAudioFieldSpecified = true;
                return true;
            case "SpareMetadata" when string.IsNullOrEmpty(reader.NamespaceUri):
                this.spareMetadataField = reader.ToInt32(reader.AttributeValue);
                this.spareMetadataFieldSpecified = true;
                return true;
            }
            // Every remaining attribute is appended, so this method returns true on every path.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Only attributes are collected by this class, so only anyAttrField is trimmed.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
    
    /// <summary>
    /// Internal forwarder for type lookups made in this namespace.
    /// </summary>
    internal static class XmlTypeFactory
    {
        /// <summary>
        /// Passes the namespace and type name unchanged to the common library's
        /// XmlTypeFactory.Create and returns its result as is, adding no types of its own.
        /// </summary>
        public static XmlContract Create(string ns, string name)
        {
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
