/*
 * Carries the result list of an NL search as one ResultList element in the search namespace.
 * Writing adds the schema namespace and the type name FindNLSearchResultList to the value. Reading
 * takes ResultList only from the search namespace, and fills it through ReadElementObject starting
 * from a new FindNLSearchResultList.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetNLSearchResultsResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetNLSearchResultsResponse : XmlContract
    {
        private FindNLSearchResultList resultListField;

        [XmlElement(Order = 0)]
        public FindNLSearchResultList ResultList
        {
            get { return resultListField; }
            set { resultListField = value; }
        }

        public GetNLSearchResultsResponse()
        {
        }

        public GetNLSearchResultsResponse(FindNLSearchResultList resultList)
        {
            resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is written even when it is null, and the writer deals with that case.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", resultListField, "http://www.onvif.org/ver10/schema", "FindNLSearchResultList");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResultList":
                    // Any other namespace returns false and leaves the existing list in place.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        resultListField = reader.ReadElementObject<FindNLSearchResultList>(() => new FindNLSearchResultList());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
