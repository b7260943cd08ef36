/*
 * Carries the result list of a PTZ position search as a single ResultList element in the search
 * namespace. Writing tags the value with the schema namespace and the type name
 * FindPTZPositionResultList. Reading accepts ResultList only in the search namespace, and builds
 * it through ReadElementObject from a new FindPTZPositionResultList.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetPTZPositionSearchResultsResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetPTZPositionSearchResultsResponse : XmlContract
    {
        private FindPTZPositionResultList resultListField;

        [XmlElement(Order = 0)]
        public FindPTZPositionResultList ResultList
        {
            get { return resultListField; }
            set { resultListField = value; }
        }

        public GetPTZPositionSearchResultsResponse()
        {
        }

        public GetPTZPositionSearchResultsResponse(FindPTZPositionResultList resultList)
        {
            resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is passed even when it is null, so the writer decides how a missing list
            // is written.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", resultListField, "http://www.onvif.org/ver10/schema", "FindPTZPositionResultList");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResultList":
                    // A ResultList element from any other namespace is not read here, and the
                    // method returns false.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        resultListField = reader.ReadElementObject<FindPTZPositionResultList>(() => new FindPTZPositionResultList());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
