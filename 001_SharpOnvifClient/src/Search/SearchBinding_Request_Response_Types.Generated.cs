/*
 * Request and response message types for the ONVIF search service, each able to write its own body
 * as XML and to fill itself back from XML. Every class derives from XmlContract and overrides two
 * hooks. WriteXmlContent emits the child elements in a fixed order in the search wsdl namespace.
 * ReadXmlElement is handed one element at a time, takes it only when both the local name and the
 * namespace match, and reports whether it did. Optional numbers and dates pair a value field with
 * a Specified flag; the flag, not the value, decides whether the element is written, and reading
 * the element sets the flag. Each Find request type has a matching response type that holds only a
 * search token, and GetEventSearchResultsRequest carries such a token back along with result
 * bounds and a wait time.
 */
namespace SharpOnvifClient.Search
{
    using System;
    using SharpOnvifCommon.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Body of a FindEvents call: a time window, a search scope, an event filter, a start-state
    /// switch, a match limit and a keep-alive duration. The XmlElement Order values and XmlIgnore
    /// marks serve System.Xml.Serialization, while WriteXmlContent writes the same elements in the
    /// same order by hand. The two must be kept in step whenever a member is added, renamed or
    /// moved.
    /// </summary>
    [XmlRoot("FindEvents", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindEventsRequest : XmlContract
    {
        /// <summary>
        /// Has no Specified flag, so it is always written. On an instance built with the
        /// parameterless constructor it still holds default(DateTime), and that value is what goes
        /// out.
        /// </summary>
        private System.DateTime startPointField;
        private System.DateTime endPointField;
        /// <summary>
        /// Decides whether EndPoint is written. Assigning EndPoint alone leaves this false, so the
        /// assigned value is silently left out of the output until EndPointSpecified is also set.
        /// </summary>
        private bool endPointFieldSpecified;
        private SharpOnvifCommon.Onvif.SearchScope scopeField;
        private SharpOnvifCommon.Onvif.EventFilter searchFilterField;
        /// <summary>
        /// Always written, even when false, because it has no Specified flag.
        /// </summary>
        private bool includeStartStateField;
        private int maxMatchesField;
        /// <summary>
        /// Gates MaxMatches the same way endPointFieldSpecified gates EndPoint. A MaxMatches of 0
        /// with this flag false is not sent at all.
        /// </summary>
        private bool maxMatchesFieldSpecified;
        /// <summary>
        /// Kept as raw duration text and passed through unchanged on write and on read; nothing in
        /// this class parses or checks it.
        /// </summary>
        private string keepAliveTimeField;
        
        [XmlElement(Order=0)]
        public System.DateTime StartPoint
        {
            get
            {
                return this.startPointField;
            }
            set
            {
                this.startPointField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public System.DateTime EndPoint
        {
            get
            {
                return this.endPointField;
            }
            set
            {
                this.endPointField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this out of the XML. XmlSerializer pairs a public bool named after a
        /// member plus Specified with that member and omits the member when the bool is false,
        /// which is the same rule WriteXmlContent applies by hand.
        /// </summary>
        [XmlIgnore()]
        public bool EndPointSpecified
        {
            get
            {
                return this.endPointFieldSpecified;
            }
            set
            {
                this.endPointFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public SharpOnvifCommon.Onvif.SearchScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public SharpOnvifCommon.Onvif.EventFilter SearchFilter
        {
            get
            {
                return this.searchFilterField;
            }
            set
            {
                this.searchFilterField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public bool IncludeStartState
        {
            get
            {
                return this.includeStartStateField;
            }
            set
            {
                this.includeStartStateField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public int MaxMatches
        {
            get
            {
                return this.maxMatchesField;
            }
            set
            {
                this.maxMatchesField = value;
            }
        }
        
        /// <summary>
        /// Must be set to true for MaxMatches to be sent; the MaxMatches setter does not touch it.
        /// </summary>
        [XmlIgnore()]
        public bool MaxMatchesSpecified
        {
            get
            {
                return this.maxMatchesFieldSpecified;
            }
            set
            {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// DataType duration maps the string to xs:duration for XmlSerializer; such a value reads
        /// like PT10S.
        /// </summary>
        [XmlElement(Order=6, DataType="duration")]
        public string KeepAliveTime
        {
            get
            {
                return this.keepAliveTimeField;
            }
            set
            {
                this.keepAliveTimeField = value;
            }
        }

        /// <summary>
        /// Leaves both Specified flags false and every reference member null, so the optional
        /// elements stay out until their flags are set.
        /// </summary>
        public FindEventsRequest()
        {
        }

        /// <summary>
        /// Marks EndPoint and MaxMatches as present. For example, new FindEventsRequest(start, end,
        /// scope, filter, false, 50, "PT1M") writes all seven elements, with IncludeStartState as
        /// false and MaxMatches as 50.
        /// </summary>
        public FindEventsRequest(
                    System.DateTime startPoint, 
                    System.DateTime endPoint, 
                    SharpOnvifCommon.Onvif.SearchScope scope, 
                    SharpOnvifCommon.Onvif.EventFilter searchFilter, 
                    bool includeStartState, 
                    int maxMatches, 
                    string keepAliveTime)
        {
            this.startPointField = startPoint;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.scopeField = scope;
            this.searchFilterField = searchFilter;
            this.includeStartStateField = includeStartState;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// Writes StartPoint, EndPoint, Scope, SearchFilter, IncludeStartState, MaxMatches and
        /// KeepAliveTime in that order, matching the Order values. Plain values become text through
        /// writer.ToXml. Scope and SearchFilter go through WriteElement so that the nested contract
        /// writes its own content.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            // With EndPointSpecified false the output goes from StartPoint straight to Scope; the
            // stored EndPoint value is ignored.
            if (this.endPointFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "EndPoint", writer.ToXml(this.endPointField));
            }

            // The element name lives in the search wsdl namespace, while the content type is named
            // by the schema namespace and type name passed after the value.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Scope", this.scopeField, "http://www.onvif.org/ver10/schema", "SearchScope");
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "SearchFilter", this.searchFilterField, "http://www.onvif.org/ver10/schema", "EventFilter");
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "IncludeStartState", writer.ToXml(this.includeStartStateField));
            // For example, after the parameterless constructor and MaxMatches = 10 with no flag
            // set, this block is skipped and no MaxMatches element appears.
            if (this.maxMatchesFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField));
            }

            // Written last and with no presence check, whatever the field holds.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        /// <summary>
        /// Called with the reader positioned on one child element. It matches on the local name
        /// first and then on the namespace. Returning true means the content was consumed and
        /// stored, and false leaves the element to the caller. Elements are accepted in any order,
        /// and a repeated element overwrites the value read earlier.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "StartPoint":
                    // A known local name in a foreign namespace breaks out of the switch and falls
                    // through to return false, so it is not taken as this member.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // The text is converted through reader.ToDateTime, so the accepted date
                    // formats are those of that method.
                    this.startPointField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "EndPoint":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.endPointField = reader.ToDateTime(reader.ReadElementText());
                    // Reading the element marks it present, so writing the same instance again
                    // reproduces EndPoint. Input without EndPoint leaves the flag at false.
                    this.endPointFieldSpecified = true;
                    return true;
                case "Scope":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // The factory lambda gives ReadElementObject a fresh SearchScope to fill from
                    // the nested element; any earlier scope object is replaced rather than merged.
                    this.scopeField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.SearchScope());
                    return true;
                case "SearchFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Builds a new EventFilter for the nested content, matching the type name used
                    // when writing.
                    this.searchFilterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.EventFilter());
                    return true;
                case "IncludeStartState":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // There is no presence flag to set, so input lacking this element leaves the
                    // field at false.
                    this.includeStartStateField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "MaxMatches":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                    // Sets the flag so that a read-then-write round trip keeps MaxMatches.
                    this.maxMatchesFieldSpecified = true;
                    return true;
                case "KeepAliveTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Stored as the element's raw text, with no duration parsing.
                    this.keepAliveTimeField = reader.ReadElementText();
                    return true;
            }

            // Reached both for unknown local names and for known names whose namespace did not
            // match.
            return false;
        }
    }

    
    /// <summary>
    /// Reply to FindEvents. It holds only the search token, read and written as a single
    /// SearchToken element.
    /// </summary>
    [XmlRoot("FindEventsResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindEventsResponse : XmlContract
    {
        /// <summary>
        /// Null until set by a constructor, the setter or ReadXmlElement.
        /// </summary>
        private string searchTokenField;

        [XmlElement(Order=0)]
        public string SearchToken
        {
            get
            {
                return this.searchTokenField;
            }
            set
            {
                this.searchTokenField = value;
            }
        }

        public FindEventsResponse()
        {
        }

        public FindEventsResponse(
                    string searchToken)
        {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written without a null check, so whatever the field holds is handed to
            // WriteElementString as is.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and the namespace must both match. Anything else returns false and is left
            // to the caller, so an instance read from unrelated content keeps a null token.
            if (reader.LocalName == "SearchToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
                this.searchTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    
    /// <summary>
    /// Same layout as FindEventsRequest, but with a MetadataFilter in place of the event filter and
    /// no IncludeStartState. Its Order numbers therefore shift, with MaxMatches at 4 and
    /// KeepAliveTime at 5.
    /// </summary>
    [XmlRoot("FindMetadata", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindMetadataRequest : XmlContract
    {
        private System.DateTime startPointField;
        private System.DateTime endPointField;
        /// <summary>
        /// Gates EndPoint on write; it is set by the full constructor or when EndPoint is read.
        /// </summary>
        private bool endPointFieldSpecified;
        private SharpOnvifCommon.Onvif.SearchScope scopeField;
        /// <summary>
        /// Written under the element name MetadataFilter, not SearchFilter as in the event and PTZ
        /// requests.
        /// </summary>
        private SharpOnvifCommon.Onvif.MetadataFilter metadataFilterField;
        private int maxMatchesField;
        /// <summary>
        /// Gates MaxMatches; only the full constructor, the MaxMatchesSpecified setter or reading
        /// the element turns it on.
        /// </summary>
        private bool maxMatchesFieldSpecified;
        private string keepAliveTimeField;
        
        [XmlElement(Order=0)]
        public System.DateTime StartPoint
        {
            get
            {
                return this.startPointField;
            }
            set
            {
                this.startPointField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public System.DateTime EndPoint
        {
            get
            {
                return this.endPointField;
            }
            set
            {
                this.endPointField = value;
            }
        }
        
        /// <summary>
        /// Hidden from XmlSerializer and paired by name with EndPoint, following the same Specified
        /// rule as in FindEventsRequest.
        /// </summary>
        [XmlIgnore()]
        public bool EndPointSpecified
        {
            get
            {
                return this.endPointFieldSpecified;
            }
            set
            {
                this.endPointFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public SharpOnvifCommon.Onvif.SearchScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public SharpOnvifCommon.Onvif.MetadataFilter MetadataFilter
        {
            get
            {
                return this.metadataFilterField;
            }
            set
            {
                this.metadataFilterField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public int MaxMatches
        {
            get
            {
                return this.maxMatchesField;
            }
            set
            {
                this.maxMatchesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxMatchesSpecified
        {
            get
            {
                return this.maxMatchesFieldSpecified;
            }
            set
            {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Raw duration text, sent as is.
        /// </summary>
        [XmlElement(Order=5, DataType="duration")]
        public string KeepAliveTime
        {
            get
            {
                return this.keepAliveTimeField;
            }
            set
            {
                this.keepAliveTimeField = value;
            }
        }

        /// <summary>
        /// Leaves EndPoint and MaxMatches unflagged, so they are omitted until the flags are set.
        /// </summary>
        public FindMetadataRequest()
        {
        }

        /// <summary>
        /// Takes six values and turns both flags on. For example, passing maxMatches 0 still sends
        /// MaxMatches as 0 because the flag is set.
        /// </summary>
        public FindMetadataRequest(
                    System.DateTime startPoint, 
                    System.DateTime endPoint, 
                    SharpOnvifCommon.Onvif.SearchScope scope, 
                    SharpOnvifCommon.Onvif.MetadataFilter metadataFilter, 
                    int maxMatches, 
                    string keepAliveTime)
        {
            this.startPointField = startPoint;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.scopeField = scope;
            this.metadataFilterField = metadataFilter;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// Writes StartPoint, optional EndPoint, Scope, MetadataFilter, optional MaxMatches and
        /// KeepAliveTime, in Order 0 to 5.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            if (this.endPointFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "EndPoint", writer.ToXml(this.endPointField));
            }

            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Scope", this.scopeField, "http://www.onvif.org/ver10/schema", "SearchScope");
            // The schema type name and the element name are both MetadataFilter here; a reader
            // must see the same element name for ReadXmlElement to take it.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "MetadataFilter", this.metadataFilterField, "http://www.onvif.org/ver10/schema", "MetadataFilter");
            if (this.maxMatchesFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField));
            }

            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        /// <summary>
        /// Dispatches on the local name, then the namespace, storing each recognised child. A later
        /// duplicate overwrites an earlier one.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "StartPoint":
                    // A namespace mismatch leaves the switch and ends in return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.startPointField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "EndPoint":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Sets the flag alongside the value so that a later write emits EndPoint.
                    this.endPointField = reader.ToDateTime(reader.ReadElementText());
                    this.endPointFieldSpecified = true;
                    return true;
                case "Scope":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.scopeField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.SearchScope());
                    return true;
                case "MetadataFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // A fresh MetadataFilter is created for each read of this element.
                    this.metadataFilterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.MetadataFilter());
                    return true;
                case "MaxMatches":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // The text goes through reader.ToInt32, so the accepted integer forms are
                    // those of that method.
                    this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                    this.maxMatchesFieldSpecified = true;
                    return true;
                case "KeepAliveTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.keepAliveTimeField = reader.ReadElementText();
                    return true;
            }

            // The element was not one of the six children above, or its namespace differed.
            return false;
        }
    }

    
    /// <summary>
    /// Reply to FindMetadata, carrying only the search token.
    /// </summary>
    [XmlRoot("FindMetadataResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindMetadataResponse : XmlContract
    {
        private string searchTokenField;

        [XmlElement(Order=0)]
        public string SearchToken
        {
            get
            {
                return this.searchTokenField;
            }
            set
            {
                this.searchTokenField = value;
            }
        }

        public FindMetadataResponse()
        {
        }

        public FindMetadataResponse(
                    string searchToken)
        {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A single element, written with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a SearchToken in the search wsdl namespace is taken; anything else returns
            // false.
            if (reader.LocalName == "SearchToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
                this.searchTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    
    /// <summary>
    /// Time-window search over PTZ positions. It keeps the SearchFilter element name used by
    /// FindEventsRequest, but the content is a PTZPositionFilter, written with that schema type
    /// name and read into a new PTZPositionFilter.
    /// </summary>
    [XmlRoot("FindPTZPosition", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindPTZPositionRequest : XmlContract
    {
        private System.DateTime startPointField;
        private System.DateTime endPointField;
        /// <summary>
        /// Gates EndPoint exactly as in the other Find requests.
        /// </summary>
        private bool endPointFieldSpecified;
        private SharpOnvifCommon.Onvif.SearchScope scopeField;
        /// <summary>
        /// Typed as PTZPositionFilter even though the member is named SearchFilter.
        /// </summary>
        private SharpOnvifCommon.Onvif.PTZPositionFilter searchFilterField;
        private int maxMatchesField;
        /// <summary>
        /// False after the parameterless constructor, so MaxMatches is dropped unless this flag is
        /// set.
        /// </summary>
        private bool maxMatchesFieldSpecified;
        private string keepAliveTimeField;
        
        [XmlElement(Order=0)]
        public System.DateTime StartPoint
        {
            get
            {
                return this.startPointField;
            }
            set
            {
                this.startPointField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public System.DateTime EndPoint
        {
            get
            {
                return this.endPointField;
            }
            set
            {
                this.endPointField = value;
            }
        }
        
        [XmlIgnore()]
        public bool EndPointSpecified
        {
            get
            {
                return this.endPointFieldSpecified;
            }
            set
            {
                this.endPointFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public SharpOnvifCommon.Onvif.SearchScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public SharpOnvifCommon.Onvif.PTZPositionFilter SearchFilter
        {
            get
            {
                return this.searchFilterField;
            }
            set
            {
                this.searchFilterField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public int MaxMatches
        {
            get
            {
                return this.maxMatchesField;
            }
            set
            {
                this.maxMatchesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxMatchesSpecified
        {
            get
            {
                return this.maxMatchesFieldSpecified;
            }
            set
            {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Raw duration text at Order 5.
        /// </summary>
        [XmlElement(Order=5, DataType="duration")]
        public string KeepAliveTime
        {
            get
            {
                return this.keepAliveTimeField;
            }
            set
            {
                this.keepAliveTimeField = value;
            }
        }

        /// <summary>
        /// Optional elements stay out until their flags are set.
        /// </summary>
        public FindPTZPositionRequest()
        {
        }

        /// <summary>
        /// Sets both optional flags. For example, endPoint equal to startPoint still produces an
        /// EndPoint element, since only the flag is checked.
        /// </summary>
        public FindPTZPositionRequest(
                    System.DateTime startPoint, 
                    System.DateTime endPoint, 
                    SharpOnvifCommon.Onvif.SearchScope scope, 
                    SharpOnvifCommon.Onvif.PTZPositionFilter searchFilter, 
                    int maxMatches, 
                    string keepAliveTime)
        {
            this.startPointField = startPoint;
            this.endPointField = endPoint;
            this.endPointFieldSpecified = true;
            this.scopeField = scope;
            this.searchFilterField = searchFilter;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// Order on the wire is StartPoint, EndPoint, Scope, SearchFilter, MaxMatches and
        /// KeepAliveTime.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "StartPoint", writer.ToXml(this.startPointField));
            if (this.endPointFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "EndPoint", writer.ToXml(this.endPointField));
            }

            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Scope", this.scopeField, "http://www.onvif.org/ver10/schema", "SearchScope");
            // The element is named SearchFilter, while the type name passed is PTZPositionFilter;
            // both must stay as they are for readers that match on them.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "SearchFilter", this.searchFilterField, "http://www.onvif.org/ver10/schema", "PTZPositionFilter");
            if (this.maxMatchesFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField));
            }

            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        /// <summary>
        /// Accepts the six children in any order and returns false for anything else.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "StartPoint":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.startPointField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "EndPoint":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.endPointField = reader.ToDateTime(reader.ReadElementText());
                    this.endPointFieldSpecified = true;
                    return true;
                case "Scope":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.scopeField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.SearchScope());
                    return true;
                case "SearchFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Reads the nested SearchFilter content into a new PTZPositionFilter, the type
                    // it was written as.
                    this.searchFilterField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.PTZPositionFilter());
                    return true;
                case "MaxMatches":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Parses through reader.ToInt32 and marks the value present.
                    this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                    this.maxMatchesFieldSpecified = true;
                    return true;
                case "KeepAliveTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.keepAliveTimeField = reader.ReadElementText();
                    return true;
            }

            // Reached when the element is unrecognised or sits in another namespace.
            return false;
        }
    }

    
    /// <summary>
    /// Reply to FindPTZPosition, holding only the search token.
    /// </summary>
    [XmlRoot("FindPTZPositionResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindPTZPositionResponse : XmlContract
    {
        private string searchTokenField;

        [XmlElement(Order=0)]
        public string SearchToken
        {
            get
            {
                return this.searchTokenField;
            }
            set
            {
                this.searchTokenField = value;
            }
        }

        public FindPTZPositionResponse()
        {
        }

        public FindPTZPositionResponse(
                    string searchToken)
        {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written unconditionally.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Requires both the exact local name and the search wsdl namespace.
            if (reader.LocalName == "SearchToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
                this.searchTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    
    /// <summary>
    /// Recording search with no time window or filter: only a scope, an optional match limit and a
    /// keep-alive duration, at Order 0 to 2.
    /// </summary>
    [XmlRoot("FindRecordings", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindRecordingsRequest : XmlContract
    {
        /// <summary>
        /// Written first and always, through WriteElement with the SearchScope type name.
        /// </summary>
        private SharpOnvifCommon.Onvif.SearchScope scopeField;
        private int maxMatchesField;
        /// <summary>
        /// The only optional element in this request.
        /// </summary>
        private bool maxMatchesFieldSpecified;
        private string keepAliveTimeField;
        
        [XmlElement(Order=0)]
        public SharpOnvifCommon.Onvif.SearchScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int MaxMatches
        {
            get
            {
                return this.maxMatchesField;
            }
            set
            {
                this.maxMatchesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool MaxMatchesSpecified
        {
            get
            {
                return this.maxMatchesFieldSpecified;
            }
            set
            {
                this.maxMatchesFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2, DataType="duration")]
        public string KeepAliveTime
        {
            get
            {
                return this.keepAliveTimeField;
            }
            set
            {
                this.keepAliveTimeField = value;
            }
        }

        /// <summary>
        /// MaxMatches stays unflagged, so it is not sent until MaxMatchesSpecified is set.
        /// </summary>
        public FindRecordingsRequest()
        {
        }

        /// <summary>
        /// For example, new FindRecordingsRequest(scope, 10, "PT1M") writes Scope, then MaxMatches
        /// as 10, then KeepAliveTime as PT1M.
        /// </summary>
        public FindRecordingsRequest(
                    SharpOnvifCommon.Onvif.SearchScope scope, 
                    int maxMatches, 
                    string keepAliveTime)
        {
            this.scopeField = scope;
            this.maxMatchesField = maxMatches;
            this.maxMatchesFieldSpecified = true;
            this.keepAliveTimeField = keepAliveTime;
        }

        /// <summary>
        /// Three children in a fixed order; only MaxMatches can be skipped.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Scope comes first to match Order 0, so any new leading member has to be written
            // before it here as well.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "Scope", this.scopeField, "http://www.onvif.org/ver10/schema", "SearchScope");
            if (this.maxMatchesFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxMatches", writer.ToXml(this.maxMatchesField));
            }

            // KeepAliveTime has no presence flag and is always written last.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "KeepAliveTime", this.keepAliveTimeField);
        }

        /// <summary>
        /// The same name-then-namespace dispatch as the other requests, limited to three children.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Scope":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    this.scopeField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.SearchScope());
                    return true;
                case "MaxMatches":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Parses the text and marks the value present, so a round trip keeps it.
                    this.maxMatchesField = reader.ToInt32(reader.ReadElementText());
                    this.maxMatchesFieldSpecified = true;
                    return true;
                case "KeepAliveTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Stored as raw duration text.
                    this.keepAliveTimeField = reader.ReadElementText();
                    return true;
            }

            // Unknown names and foreign namespaces both end here.
            return false;
        }
    }

    
    /// <summary>
    /// Reply to FindRecordings, holding only the search token.
    /// </summary>
    [XmlRoot("FindRecordingsResponse", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class FindRecordingsResponse : XmlContract
    {
        private string searchTokenField;

        [XmlElement(Order=0)]
        public string SearchToken
        {
            get
            {
                return this.searchTokenField;
            }
            set
            {
                this.searchTokenField = value;
            }
        }

        public FindRecordingsResponse()
        {
        }

        public FindRecordingsResponse(
                    string searchToken)
        {
            this.searchTokenField = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A single element, written whatever the token holds.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a SearchToken in the search wsdl namespace is consumed.
            if (reader.LocalName == "SearchToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
                this.searchTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    
    /// <summary>
    /// Asks for the results of an earlier search by its token, with optional lower and upper bounds
    /// on the number of results and a wait duration. Because the two bounds have independent
    /// Specified flags, either one can be sent alone.
    /// </summary>
    [XmlRoot("GetEventSearchResults", Namespace="http://www.onvif.org/ver10/search/wsdl")]
    public class GetEventSearchResultsRequest : XmlContract
    {
        /// <summary>
        /// Always written; no check is made that it is set.
        /// </summary>
        private string searchTokenField;
        private int minResultsField;
        /// <summary>
        /// Gates MinResults independently of MaxResults.
        /// </summary>
        private bool minResultsFieldSpecified;
        private int maxResultsField;
        /// <summary>
        /// Gates MaxResults independently of MinResults.
        /// </summary>
        private bool maxResultsFieldSpecified;
        /// <summary>
        /// Raw duration text, always written last.
        /// </summary>
        private string waitTimeField;
        
        [XmlElement(Order=0)]
        public string SearchToken
        {
            get
            {
                return this.searchTokenField;
            }
            set
            {
                this.searchTokenField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int MinResults
        {
            get
            {
                return this.minResultsField;
            }
            set
            {
                this.minResultsField = value;
            }
        }
        
        /// <summary>
        /// Must be set for MinResults to go out; assigning MinResults leaves it unchanged.
        /// </summary>
        [XmlIgnore()]
        public bool MinResultsSpecified
        {
            get
            {
                return this.minResultsFieldSpecified;
            }
            set
            {
                this.minResultsFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int MaxResults
        {
            get
            {
                return this.maxResultsField;
            }
            set
            {
                this.maxResultsField = value;
            }
        }
        
        /// <summary>
        /// Must be set for MaxResults to go out; assigning MaxResults leaves it unchanged.
        /// </summary>
        [XmlIgnore()]
        public bool MaxResultsSpecified
        {
            get
            {
                return this.maxResultsFieldSpecified;
            }
            set
            {
                this.maxResultsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// DataType duration maps this string to xs:duration for XmlSerializer.
        /// </summary>
        [XmlElement(Order=3, DataType="duration")]
        public string WaitTime
        {
            get
            {
                return this.waitTimeField;
            }
            set
            {
                this.waitTimeField = value;
            }
        }

        /// <summary>
        /// Both bound flags start false, so only SearchToken and WaitTime are written until a bound
        /// is flagged.
        /// </summary>
        public GetEventSearchResultsRequest()
        {
        }

        /// <summary>
        /// Flags both bounds as present. The two values are stored and written as given, and no
        /// relation between them is enforced here.
        /// </summary>
        public GetEventSearchResultsRequest(
                    string searchToken, 
                    int minResults, 
                    int maxResults, 
                    string waitTime)
        {
            this.searchTokenField = searchToken;
            this.minResultsField = minResults;
            this.minResultsFieldSpecified = true;
            this.maxResultsField = maxResults;
            this.maxResultsFieldSpecified = true;
            this.waitTimeField = waitTime;
        }

        /// <summary>
        /// Writes SearchToken, then MinResults and MaxResults if flagged, then WaitTime, following
        /// Order 0 to 3.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", this.searchTokenField);
            // For example, with MinResultsSpecified false and MaxResultsSpecified true, the output
            // is SearchToken, MaxResults and WaitTime.
            if (this.minResultsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MinResults", writer.ToXml(this.minResultsField));
            }

            // Checked separately from MinResults, so each bound can appear without the other.
            if (this.maxResultsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxResults", writer.ToXml(this.maxResultsField));
            }

            // WaitTime is written with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "WaitTime", this.waitTimeField);
        }

        /// <summary>
        /// Fills the token, both bounds and the wait time from matching children in any order,
        /// flagging each bound that is read.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SearchToken":
                    // A foreign namespace skips the member and leads to return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // The token is stored as plain element text.
                    this.searchTokenField = reader.ReadElementText();
                    return true;
                case "MinResults":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Parses through reader.ToInt32 and sets the MinResults flag so that a later
                    // write keeps it.
                    this.minResultsField = reader.ToInt32(reader.ReadElementText());
                    this.minResultsFieldSpecified = true;
                    return true;
                case "MaxResults":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Parses through reader.ToInt32 and sets the MaxResults flag.
                    this.maxResultsField = reader.ToInt32(reader.ReadElementText());
                    this.maxResultsFieldSpecified = true;
                    return true;
                case "WaitTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/search/wsdl")
                    {
                        break;
                    }

                    // Stored as raw duration text.
                    this.waitTimeField = reader.ReadElementText();
                    return true;
            }

            // Nothing matched, so the element is left to the caller.
            return false;
        }
    }
}
