/*
 * Builds the request that fetches metadata search results for a search token and converts it to
 * and from XML. SearchToken and WaitTime are always written. MinResults and MaxResults are written
 * only when their Specified flags are set. The full constructor sets both flags and the
 * parameterless constructor leaves both false. When a count element is read, its flag turns true,
 * so the count is sent again when the request is written back out.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetMetadataSearchResults", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetMetadataSearchResultsRequest : XmlContract
    {
        private string searchTokenField;
        private int minResultsField;
        /// <summary>
        /// This flag tells whether MinResults is present, because the int alone cannot show that.
        /// Assigning MinResults does not touch the flag, so the count stays unsent until the flag
        /// is set to true.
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
        /// XmlSerializer ignores this property, so the flag itself is never written as an element.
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
        /// Holds an xs:duration text such as PT10S. The value is passed through unchanged on both
        /// write and read.
        /// </summary>
        [XmlElement(Order = 3, DataType = "duration")]
        public string WaitTime
        {
            get { return waitTimeField; }
            set { waitTimeField = value; }
        }

        public GetMetadataSearchResultsRequest()
        {
        }

        /// <summary>
        /// Example: ("s", 0, 50, "PT10S") writes all four elements, including MinResults 0, because
        /// the flag and not the value decides whether a count is sent.
        /// </summary>
        public GetMetadataSearchResultsRequest(string searchToken, int minResults, int maxResults, string waitTime)
        {
            searchTokenField = searchToken;
            minResultsField = minResults;
            minResultsFieldSpecified = true;
            maxResultsField = maxResults;
            maxResultsFieldSpecified = true;
            waitTimeField = waitTime;
        }

        /// <summary>
        /// The element order matches the Order values 0 to 3 given on the properties.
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
                    // The namespace check means a SearchToken element from any other namespace
                    // returns false and is not read.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        searchTokenField = reader.ReadElementText();
                        return true;
                    }
                    return false;

                case "MinResults":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        // The count comes from ToInt32 on the element text, and the reader handles
                        // text that is not a number.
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
