/*
 * Builds the request that fetches PTZ position search results for a search token, mapping four
 * ordered elements to and from XML. SearchToken and WaitTime are written every time. MinResults
 * and MaxResults are written only while their Specified flags are true. The four-argument
 * constructor turns both flags on and the parameterless constructor leaves them off. Reading a
 * count element turns its flag on, so a request that is read and then written out again keeps the
 * counts it had.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetPTZPositionSearchResults", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetPTZPositionSearchResultsRequest : XmlContract
    {
        private string searchTokenField;
        private int minResultsField;
        /// <summary>
        /// An int cannot be missing, so this flag records whether MinResults is present. Setting
        /// MinResults without this flag leaves the count out of the written XML.
        /// </summary>
        private bool minResultsFieldSpecified;
        private int maxResultsField;
        private bool maxResultsFieldSpecified;
        private string waitTimeField;

        [XmlElement(Order = 0)]
        public string SearchToken
        {
            get { return searchTokenField; }
            set { searchTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public int MinResults
        {
            get { return minResultsField; }
            set { minResultsField = value; }
        }

        /// <summary>
        /// XmlSerializer ignores this flag, so it is not written as an element.
        /// </summary>
        [XmlIgnore]
        public bool MinResultsSpecified
        {
            get { return minResultsFieldSpecified; }
            set { minResultsFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public int MaxResults
        {
            get { return maxResultsField; }
            set { maxResultsField = value; }
        }

        [XmlIgnore]
        public bool MaxResultsSpecified
        {
            get { return maxResultsFieldSpecified; }
            set { maxResultsFieldSpecified = value; }
        }

        /// <summary>
        /// Holds an xs:duration string such as PT30S. It is passed through unchanged when written
        /// and when read.
        /// </summary>
        [XmlElement(Order = 3, DataType = "duration")]
        public string WaitTime
        {
            get { return waitTimeField; }
            set { waitTimeField = value; }
        }

        public GetPTZPositionSearchResultsRequest()
        {
        }

        /// <summary>
        /// Example: ("p", 1, 100, "PT30S") writes SearchToken p, MinResults 1, MaxResults 100 and
        /// WaitTime PT30S. Both flags are set here, so both counts are always sent.
        /// </summary>
        public GetPTZPositionSearchResultsRequest(string searchToken, int minResults, int maxResults, string waitTime)
        {
            searchTokenField = searchToken;
            minResultsField = minResults;
            minResultsFieldSpecified = true;
            maxResultsField = maxResults;
            maxResultsFieldSpecified = true;
            waitTimeField = waitTime;
        }

        /// <summary>
        /// Writing follows the Order values 0 to 3 on the properties, so the elements leave in the
        /// same order as those attributes.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", searchTokenField);
            if (minResultsFieldSpecified)
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MinResults", writer.ToXml(minResultsField));
            if (maxResultsFieldSpecified)
                writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "MaxResults", writer.ToXml(maxResultsField));
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "WaitTime", waitTimeField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SearchToken":
                    // A SearchToken element in any namespace other than the search one is not read
                    // here, and false is returned.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        searchTokenField = reader.ReadElementText();
                        return true;
                    }
                    return false;

                case "MinResults":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        // The count is parsed with ToInt32, and the reader decides what happens
                        // when the text is not a number.
                        minResultsField = reader.ToInt32(reader.ReadElementText());
                        minResultsFieldSpecified = true;
                        return true;
                    }
                    return false;

                case "MaxResults":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        maxResultsField = reader.ToInt32(reader.ReadElementText());
                        maxResultsFieldSpecified = true;
                        return true;
                    }
                    return false;

                case "WaitTime":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        waitTimeField = reader.ReadElementText();
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
