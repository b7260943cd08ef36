/*
 * Carries the result list of an event search as a single ResultList element in the search
 * namespace. Writing emits that element and tags it with the schema namespace and the type name
 * FindEventResultList. Reading accepts ResultList only when it is in the search namespace, and
 * builds the value through ReadElementObject from a new FindEventResultList.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetEventSearchResultsResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetEventSearchResultsResponse : XmlContract
    {
        private FindEventResultList resultListField;

        [XmlElement(Order = 0)]
        public FindEventResultList ResultList
        {
            get { return resultListField; }
            set { resultListField = value; }
        }

        public GetEventSearchResultsResponse()
        {
        }

        public GetEventSearchResultsResponse(FindEventResultList resultList)
        {
            resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is passed even when it is null, so the writer decides how a missing result
            // list appears.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", resultListField, "http://www.onvif.org/ver10/schema", "FindEventResultList");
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
                        resultListField = reader.ReadElementObject<FindEventResultList>(() => new FindEventResultList());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
