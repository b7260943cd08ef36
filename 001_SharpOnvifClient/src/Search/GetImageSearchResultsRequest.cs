/*
 * Builds the request that fetches image search results for a search token, mapping four ordered
 * elements to and from XML. SearchToken and WaitTime are written every time. MinResults and
 * MaxResults are written only when their Specified flags are true. The four-argument constructor
 * sets both flags and the parameterless one leaves them false. Reading either count element sets
 * its flag, so a request that is read and then written again keeps both counts.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetImageSearchResultsRequest", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetImageSearchResultsRequest : XmlContract
    {
        private string searchTokenField;
        private int minResultsField;
        /// <summary>
        /// An int cannot be absent, so this flag records whether MinResults exists. Setting
        /// MinResults alone leaves the flag false, and the value is then not sent.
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
        /// XmlSerializer skips this property, so the flag never becomes an element of its own.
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
        /// Kept as a string in xs:duration form, such as PT5S. It is written exactly as given and
        /// never parsed here.
        /// </summary>
        [XmlElement(Order = 3, DataType = "duration")]
        public string WaitTime
        {
            get { return waitTimeField; }
            set { waitTimeField = value; }
        }

        public GetImageSearchResultsRequest()
        {
        }

        /// <summary>
        /// Example: ("t1", 1, 10, "PT5S") writes SearchToken t1, MinResults 1, MaxResults 10 and
        /// WaitTime PT5S, in that order.
        /// </summary>
        public GetImageSearchResultsRequest(string searchToken, int minResults, int maxResults, string waitTime)
        {
            searchTokenField = searchToken;
            minResultsField = minResults;
            minResultsFieldSpecified = true;
            maxResultsField = maxResults;
            maxResultsFieldSpecified = true;
            waitTimeField = waitTime;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written in the order 0 to 3 set on the properties above, and the two
            // optional counts drop out in place.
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
                    // Each case also checks the namespace, so a same-named element from another
                    // namespace is left unread and false is returned.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        searchTokenField = reader.ReadElementText();
                        return true;
                    }
                    return false;

                case "MinResults":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        // ToInt32 turns the element text into the count, and the reader decides
                        // what happens when the text is not a number.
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
