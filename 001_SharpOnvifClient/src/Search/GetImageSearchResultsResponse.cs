/*
 * Carries the result list of an image search as one ResultList element in the search namespace.
 * Writing passes the schema namespace and the type name FindObjectImageResultList along with the
 * value. Reading accepts ResultList only in the search namespace, and fills it through
 * ReadElementObject starting from a new FindObjectImageResultList.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetImageSearchResultsResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetImageSearchResultsResponse : XmlContract
    {
        private FindObjectImageResultList resultListField;

        [XmlElement(Order = 0)]
        public FindObjectImageResultList ResultList
        {
            get { return resultListField; }
            set { resultListField = value; }
        }

        public GetImageSearchResultsResponse()
        {
        }

        public GetImageSearchResultsResponse(FindObjectImageResultList resultList)
        {
            resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is written even when it is null, and the writer handles that case.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", resultListField, "http://www.onvif.org/ver10/schema", "FindObjectImageResultList");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResultList":
                    // Any other namespace gives false and leaves the current result list
                    // unchanged.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        resultListField = reader.ReadElementObject<FindObjectImageResultList>(() => new FindObjectImageResultList());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
