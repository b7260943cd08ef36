/*
 * Carries the search token for an EndSearch call. The token is written as one SearchToken element
 * in the search service namespace and is read back only when both the local name and the namespace
 * match.
 */
namespace SharpOnvifClient.Search
{
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Xml;
    using SharpOnvifCommon.Xml;

    [XmlRoot("EndSearch", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class EndSearchRequest : XmlContract
    {
        private string searchTokenField;

        /// <summary>
        /// A reference token to the search.
        /// </summary>
        [XmlElement(Order = 0)]
        public string SearchToken
        {
            get { return searchTokenField; }
            set { searchTokenField = value; }
        }

        public EndSearchRequest()
        {
        }

        /// <summary>
        /// Lets EndSearchAsync in SearchPortClient build the request from a bare token in one step.
        /// </summary>
        public EndSearchRequest(string searchToken)
        {
            SearchToken = searchToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "SearchToken", SearchToken);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other element gets false, leaving it unclaimed by this type.
            if (reader.LocalName == "SearchToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
              SearchToken = reader.ReadElementText();
              return true;
            }

            return false;
        }
    }
}
