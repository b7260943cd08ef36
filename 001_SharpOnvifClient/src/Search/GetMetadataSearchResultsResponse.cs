/*
 * Carries the result list of a metadata search in one ResultList element of the search namespace.
 * Writing tags the value with the schema namespace and the type name FindMetadataResultList.
 * Reading takes ResultList only from the search namespace, and fills it through ReadElementObject
 * from a new FindMetadataResultList.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    [XmlRoot("GetMetadataSearchResultsResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class GetMetadataSearchResultsResponse : XmlContract
    {
        private FindMetadataResultList resultListField;

        [XmlElement(Order = 0)]
        public FindMetadataResultList ResultList
        {
            get { return resultListField; }
            set { resultListField = value; }
        }

        public GetMetadataSearchResultsResponse()
        {
        }

        public GetMetadataSearchResultsResponse(FindMetadataResultList resultList)
        {
            resultListField = resultList;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The field is passed even when it is null, so the writer decides how an absent list
            // is written.
            writer.WriteElement("http://www.onvif.org/ver10/search/wsdl", "ResultList", resultListField, "http://www.onvif.org/ver10/schema", "FindMetadataResultList");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ResultList":
                    // A ResultList element in another namespace is not consumed, and the method
                    // returns false.
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
                    {
                        resultListField = reader.ReadElementObject<FindMetadataResultList>(() => new FindMetadataResultList());
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }
    }
}
