/*
 * Request and response message bodies for the ONVIF search service, each mapping its fields to
 * child elements in the search wsdl namespace and back. Every class that has content overrides two
 * XmlContract hooks. WriteXmlContent emits the child elements in the same sequence as the Order
 * values on the properties. ReadXmlElement looks at the reader's current element and returns true
 * only when it recognizes it and reads it. Optional numeric and date elements are paired with a
 * Specified flag that decides whether they are written and is raised when they are read, while
 * nested objects are filled through ReadElementObject from a factory that supplies an empty
 * instance.
 */
using System;
using System.Xml.Serialization;
namespace SharpOnvifClient.Search {
    using SharpOnvifCommon.Xml;
    
    
    /// <summary>
    /// Asks for the results of a search identified by SearchToken, with optional lower and upper
    /// result counts and a WaitTime kept as raw duration text.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetRecordingSearchResults", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingSearchResultsRequest : XmlContract {
        
        private string searchTokenField;
        
        /// <summary>
        /// Sent only when minResultsFieldSpecified is true, so a zero here with the flag false
        /// never reaches the message.
        /// </summary>
        private int minResultsField;
        
        /// <summary>
        /// Tells the writer whether MinResults exists at all, because an int cannot be null;
        /// reading a MinResults element raises it.
        /// </summary>
        private bool minResultsFieldSpecified;
        
        private int maxResultsField;
        
        private bool maxResultsFieldSpecified;
        
        private string waitTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SearchToken {
            get {
                return this.searchTokenField;
            }
            set {
                this.searchTokenField = value;
            }
        }
        
        /// <summary>
        /// The setter does not touch MinResultsSpecified, so setting only MinResults = 5 on an
        /// instance from the parameterless constructor still produces no MinResults element; set
        /// both properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MinResults {
            get {
                return this.minResultsField;
            }
            set {
                this.minResultsField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output; in this class's own writer it is
        /// the gate for MinResults.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinResultsSpecified {
            get {
                return this.minResultsFieldSpecified;
            }
            set {
                this.minResultsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pairing as MinResults: MaxResults is written only while MaxResultsSpecified is
        /// true, and assigning MaxResults alone does not raise the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MaxResults {
            get {
                return this.maxResultsField;
            }
            set {
                this.maxResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxResultsSpecified {
            get {
                return this.maxResultsFieldSpecified;
            }
            set {
                this.maxResultsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Held as text rather than TimeSpan and passed through unparsed both ways, so a value in
        /// xs:duration form such as "PT5S" must be built by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="duration")]
        public string WaitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }

        /// <summary>
        /// Leaves the strings null, the counts zero and both flags false, so only the SearchToken
        /// and WaitTime elements are written until the flags are set.
        /// </summary>
        public GetRecordingSearchResultsRequest() {
        }

        /// <summary>
        /// Raises both flags, so new GetRecordingSearchResultsRequest("t", 1, 10, "PT5S") writes
        /// four elements, including MinResults 1 and MaxResults 10; use the parameterless
        /// constructor to leave the counts out.
        /// </summary>
        public GetRecordingSearchResultsRequest(string searchToken, int minResults, int maxResults, string waitTime) {
            this.searchTokenField = searchToken;
            this.minResultsField = minResults;
            this.minResultsFieldSpecified = true;
            this.maxResultsField = maxResults;
            this.maxResultsFieldSpecified = true;
            this.waitTimeField = waitTime;
        }

        /// <summary>
        /// The sequence SearchToken, MinResults, MaxResults, WaitTime follows Order 0 to 3;
        /// reordering these calls changes the element order in the message. SearchToken and
        /// WaitTime are written without any check on their value.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
            // Numbers are turned into text by writer.ToXml, which leaves their formatting to the
            // writer implementation.
            if (this.minResultsFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MinResults", writer.ToXml(this.minResultsField)); }
            if (this.maxResultsFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxResults", writer.ToXml(this.maxResultsField)); }
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "WaitTime", this.waitTimeField);
        }

        /// <summary>
        /// Matches the local name first and then requires the search wsdl namespace; a known name
        /// in any other namespace reaches break and, like an unknown name, returns false. Elements
        /// missing from the input leave their fields and flags as they were.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "SearchToken":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.searchTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "MinResults":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        // If reader.ToInt32 throws, neither the value nor the flag is changed,
                        // because the flag is raised only after the assignment succeeds.
                        this.minResultsField = reader.ToInt32(reader.ReadElementText());
                        this.minResultsFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxResults":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.maxResultsField = reader.ToInt32(reader.ReadElementText());
                        this.maxResultsFieldSpecified = true;
                        return true;
                    }
                    break;
                case "WaitTime":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.waitTimeField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Response holding one FindRecordingResultList from the shared Onvif types.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetRecordingSearchResultsResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingSearchResultsResponse : XmlContract {
        
        private SharpOnvifCommon.Onvif.FindRecordingResultList resultListField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.FindRecordingResultList ResultList {
            get {
                return this.resultListField;
            }
            set {
                this.resultListField = value;
            }
        }

        /// <summary>
        /// ResultList stays null until it is set or a ResultList element is read.
        /// </summary>
        public GetRecordingSearchResultsResponse() {
        }

        public GetRecordingSearchResultsResponse(SharpOnvifCommon.Onvif.FindRecordingResultList resultList) {
            this.resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // The element is placed in the search wsdl namespace, while the last two arguments
            // name the type FindRecordingResultList in the ver10 schema namespace; both pairs go
            // to the writer.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", this.resultListField, "http://www.onvif.org/ver10/schema", "FindRecordingResultList");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            // The doubled braces only open an extra nested block; just a ResultList element in the
            // search wsdl namespace is accepted, anything else returns false.
            if (reader.LocalName=="ResultList"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        // The lambda hands ReadElementObject a fresh FindRecordingResultList to
                        // fill; a second ResultList element in the same body would replace the
                        // first rather than merge with it.
                        this.resultListField = reader.ReadElementObject(()=>new SharpOnvifCommon.Onvif.FindRecordingResultList());
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Has no child elements and overrides neither hook, so both writing and reading fall back to
    /// whatever XmlContract does by default.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetRecordingSummary", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingSummaryRequest : XmlContract {
  
        public GetRecordingSummaryRequest() {
        }

    }
    
    /// <summary>
    /// Response holding one RecordingSummary from the shared Onvif types.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetRecordingSummaryResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetRecordingSummaryResponse : XmlContract {
        
        private SharpOnvifCommon.Onvif.RecordingSummary summaryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.RecordingSummary Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        /// <summary>
        /// Summary stays null until it is set or read.
        /// </summary>
        public GetRecordingSummaryResponse() {
        }

        public GetRecordingSummaryResponse(SharpOnvifCommon.Onvif.RecordingSummary summary) {
            this.summaryField = summary;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // Follows the ResultList pattern: the element is in the search wsdl namespace and its
            // type is named in the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Summary", this.summaryField, "http://www.onvif.org/ver10/schema", "RecordingSummary");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="Summary"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        // A fresh RecordingSummary is created and filled for each Summary element,
                        // replacing any earlier value.
                        this.summaryField = reader.ReadElementObject(()=>new SharpOnvifCommon.Onvif.RecordingSummary());
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Asks for the state of the search named by SearchToken, the same kind of token string the
    /// SearchImage responses return.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetSearchState", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetSearchStateRequest : XmlContract {
        
        private string searchTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SearchToken {
            get {
                return this.searchTokenField;
            }
            set {
                this.searchTokenField = value;
            }
        }

        public GetSearchStateRequest() {
        }

        /// <summary>
        /// The token is stored as given; an empty or null token is written as whatever the writer
        /// makes of it.
        /// </summary>
        public GetSearchStateRequest(string searchToken) {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="SearchToken"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        this.searchTokenField = reader.ReadElementText();
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Reports the search state as an enum value rather than a nested object.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetSearchStateResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetSearchStateResponse : XmlContract {
        
        /// <summary>
        /// No Specified flag exists, so a body without a State element leaves the enum at its
        /// default value, which cannot be told apart from a real state with that value.
        /// </summary>
        private SharpOnvifCommon.Onvif.SearchState stateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.SearchState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        public GetSearchStateResponse() {
        }

        public GetSearchStateResponse(SharpOnvifCommon.Onvif.SearchState state) {
            this.stateField = state;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // The enum is turned into text by EnumXml.ToXml and written as a plain string element,
            // unlike the object elements in the other responses.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "State", SharpOnvifCommon.Onvif.EnumXml.ToXml(this.stateField));
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="State"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        // EnumXml.ParseSearchState maps the element text back to the enum; how
                        // unrecognized text is handled is decided by EnumXml.
                        this.stateField = SharpOnvifCommon.Onvif.EnumXml.ParseSearchState(reader.ReadElementText());
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Has no child elements, like GetRecordingSummaryRequest, and relies on XmlContract's
    /// defaults.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract {
  
        public GetServiceCapabilitiesRequest() {
        }

    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetServiceCapabilitiesResponse : XmlContract {
        
        private Capabilities capabilitiesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Capabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse() {
        }

        public GetServiceCapabilitiesResponse(Capabilities capabilities) {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            // Unlike the other nested results, both the element and its type name are given in the
            // search wsdl namespace.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/search/wsdl", "Capabilities");
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="Capabilities"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        // A fresh Capabilities instance is filled for each Capabilities element
                        // read.
                        this.capabilitiesField = reader.ReadElementObject(()=>new Capabilities());
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Starts a search for images resembling a target image within a time range of one recording;
    /// SearchImageByImageResponse carries only the resulting SearchToken.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SearchImageByImageRequest", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class SearchImageByImageRequest : XmlContract {
        
        /// <summary>
        /// Has no Specified flag, so StartPoint is written every time; on an instance from the
        /// parameterless constructor it holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private System.DateTime startPointField;
        
        private System.DateTime endPointField;
        
        /// <summary>
        /// Gates the EndPoint element the same way the count flags do in
        /// GetRecordingSearchResultsRequest.
        /// </summary>
        private bool endPointFieldSpecified;
        
        private string recordingTokenField;
        
        private string targetImageURIField;
        
        /// <summary>
        /// The image is held as raw bytes, converted to text by writer.ToXml on output and back by
        /// reader.ToByteArray on input.
        /// </summary>
        private byte[] targetImageDataField;
        
        private int maxMatchesField;
        
        /// <summary>
        /// MaxMatches is written only while this flag is true; assigning MaxMatches alone does not
        /// raise it.
        /// </summary>
        private bool maxMatchesFieldSpecified;
        
        /// <summary>
        /// Passed through as raw duration text, like WaitTime.
        /// </summary>
        private string keepAliveTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartPoint {
            get {
                return this.startPointField;
            }
            set {
                this.startPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndPoint {
            get {
                return this.endPointField;
            }
            set {
                this.endPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndPointSpecified {
            get {
                return this.endPointFieldSpecified;
            }
            set {
                this.endPointFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RecordingToken {
            get {
                return this.recordingTokenField;
            }
            set {
                this.recordingTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="anyURI")]
        public string TargetImageURI {
            get {
                return this.targetImageURIField;
            }
            set {
                this.targetImageURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public byte[] TargetImageData {
            get {
                return this.targetImageDataField;
            }
            set {
                this.targetImageDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int MaxMatches {
            get {
                return this.maxMatchesField;
            }
            set {
                this.maxMatchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxMatchesSpecified {
            get {
                return this.maxMatchesFieldSpecified;
            }
            set {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, DataType="duration")]
        public string KeepAliveTime {
            get {
                return this.keepAliveTimeField;
            }
            set {
                this.keepAliveTimeField = value;
            }
        }

        /// <summary>
        /// Both flags start false, so EndPoint and MaxMatches are omitted until they are set
        /// together with their Specified properties.
        /// </summary>
        public SearchImageByImageRequest() {
        }

        /// <summary>
        /// Raises both flags, so all seven elements are written; passing maxMatches 20 always emits
        /// MaxMatches 20, and leaving an optional element out requires the parameterless
        /// constructor.
        /// </summary>
        public SearchImageByImageRequest(System.DateTime startPoint, System.DateTime endPoint, string recordingToken, string targetImageURI, byte[] targetImageData, int maxMatches, string keepAliveTime) {
            this.startPointField = startPoint;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.recordingTokenField = recordingToken;
            this.targetImageURIField = targetImageURI;
            this.targetImageDataField = targetImageData;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// Order 0 to 6 matches the calls below. TargetImageURI and TargetImageData are both
        /// written every time, side by side, whatever their values.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            if (this.endPointFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "EndPoint", writer.ToXml(this.endPointField)); }
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "TargetImageURI", this.targetImageURIField);
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "TargetImageData", writer.ToXml(this.targetImageDataField));
            if (this.maxMatchesFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField)); }
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "StartPoint":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        // StartPoint is parsed by reader.ToDateTime but has no flag to raise, so a
                        // body without it cannot be told apart from one carrying
                        // DateTime.MinValue.
                        this.startPointField = reader.ToDateTime(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "EndPoint":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.endPointField = reader.ToDateTime(reader.ReadElementText());
                        this.endPointFieldSpecified = true;
                        return true;
                    }
                    break;
                case "RecordingToken":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "TargetImageURI":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.targetImageURIField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "TargetImageData":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        // reader.ToByteArray reverses the text form produced for TargetImageData
                        // by writer.ToXml.
                        this.targetImageDataField = reader.ToByteArray(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "MaxMatches":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                        this.maxMatchesFieldSpecified = true;
                        return true;
                    }
                    break;
                case "KeepAliveTime":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.keepAliveTimeField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Response carrying only the token of the search that was started.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SearchImageByImageResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class SearchImageByImageResponse : XmlContract {
        
        private string searchTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SearchToken {
            get {
                return this.searchTokenField;
            }
            set {
                this.searchTokenField = value;
            }
        }

        public SearchImageByImageResponse() {
        }

        public SearchImageByImageResponse(string searchToken) {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="SearchToken"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        this.searchTokenField = reader.ReadElementText();
                        return true;
                    }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Natural-language image search: the same time range, recording, match limit and keep-alive
    /// fields as SearchImageByImageRequest, with Text and an optional Similarity in place of the
    /// target image.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SearchImageByNLRequest", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class SearchImageByNLRequest : XmlContract {
        
        private System.DateTime startPointField;
        
        private System.DateTime endPointField;
        
        private bool endPointFieldSpecified;
        
        private string recordingTokenField;
        
        private string textField;
        
        /// <summary>
        /// A float sent only while similarityFieldSpecified is true.
        /// </summary>
        private float similarityField;
        
        private bool similarityFieldSpecified;
        
        private int maxMatchesField;
        
        private bool maxMatchesFieldSpecified;
        
        private string keepAliveTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartPoint {
            get {
                return this.startPointField;
            }
            set {
                this.startPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndPoint {
            get {
                return this.endPointField;
            }
            set {
                this.endPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndPointSpecified {
            get {
                return this.endPointFieldSpecified;
            }
            set {
                this.endPointFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RecordingToken {
            get {
                return this.recordingTokenField;
            }
            set {
                this.recordingTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <summary>
        /// The setter leaves SimilaritySpecified unchanged, so Similarity = 0.8f alone is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float Similarity {
            get {
                return this.similarityField;
            }
            set {
                this.similarityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SimilaritySpecified {
            get {
                return this.similarityFieldSpecified;
            }
            set {
                this.similarityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int MaxMatches {
            get {
                return this.maxMatchesField;
            }
            set {
                this.maxMatchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxMatchesSpecified {
            get {
                return this.maxMatchesFieldSpecified;
            }
            set {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, DataType="duration")]
        public string KeepAliveTime {
            get {
                return this.keepAliveTimeField;
            }
            set {
                this.keepAliveTimeField = value;
            }
        }

        public SearchImageByNLRequest() {
        }

        /// <summary>
        /// Raises all three flags, for EndPoint, Similarity and MaxMatches; with similarity 0.8f
        /// the body gets a Similarity element with that value formatted by writer.ToXml.
        /// </summary>
        public SearchImageByNLRequest(System.DateTime startPoint, System.DateTime endPoint, string recordingToken, string text, float similarity, int maxMatches, string keepAliveTime) {
            this.startPointField = startPoint;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.recordingTokenField = recordingToken;
            this.textField = text;
            this.similarityField = similarity;
            this.similarityFieldSpecified = true;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// The element sequence follows Order 0 to 6; Similarity sits between Text and MaxMatches,
        /// and Text is written without any check on its value.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            if (this.endPointFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "EndPoint", writer.ToXml(this.endPointField)); }
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "Text", this.textField);
            if (this.similarityFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "Similarity", writer.ToXml(this.similarityField)); }
            if (this.maxMatchesFieldSpecified) { writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField)); }
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "StartPoint":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.startPointField = reader.ToDateTime(reader.ReadElementText());
                        return true;
                    }
                    break;
                case "EndPoint":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.endPointField = reader.ToDateTime(reader.ReadElementText());
                        this.endPointFieldSpecified = true;
                        return true;
                    }
                    break;
                case "RecordingToken":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.recordingTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Text":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.textField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Similarity":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        // reader.ToSingle turns text such as "0.75" into 0.75f, and the flag is
                        // raised only after that conversion succeeds.
                        this.similarityField = reader.ToSingle(reader.ReadElementText());
                        this.similarityFieldSpecified = true;
                        return true;
                    }
                    break;
                case "MaxMatches":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                        this.maxMatchesFieldSpecified = true;
                        return true;
                    }
                    break;
                case "KeepAliveTime":
                    if (reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){
                        this.keepAliveTimeField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Response carrying only the token of the natural-language search that was started.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SearchImageByNLResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class SearchImageByNLResponse : XmlContract {
        
        private string searchTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SearchToken {
            get {
                return this.searchTokenField;
            }
            set {
                this.searchTokenField = value;
            }
        }

        public SearchImageByNLResponse() {
        }

        public SearchImageByNLResponse(string searchToken) {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader) {
            if (reader.LocalName=="SearchToken"&&reader.NamespaceUri=="http://www.onvif.org/ver10/search/wsdl"){{
                        this.searchTokenField = reader.ReadElementText();
                        return true;
                    }
            }
            return false;
        }
    }
}
