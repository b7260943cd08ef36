/*
 * Holds the Endpoint time that an EndSearch call returns. It is written as a single Endpoint
 * element converted with writer.ToXml, and read back by parsing the element text with
 * reader.ToDateTime.
 */
namespace SharpOnvifClient.Search
{
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System;
    using System.Xml;
    using SharpOnvifCommon.Xml;

    [XmlRoot("EndSearchResponse", Namespace = "http://www.onvif.org/ver10/search/wsdl")]
    public class EndSearchResponse : XmlContract
    {
        /// <summary>
        /// Stays default(DateTime) if a response has no matching Endpoint element, since nothing
        /// else assigns it during a read.
        /// </summary>
        private System.DateTime endpointField;

        [XmlElement(Order = 0)]
        public System.DateTime Endpoint
        {
            get { return endpointField; }
            set { endpointField = value; }
        }

        public EndSearchResponse()
        {
        }

        public EndSearchResponse(System.DateTime endpoint)
        {
            Endpoint = endpoint;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written on every call, as this value has no Specified flag to suppress it.
            writer.WriteElementString("http://www.onvif.org/ver10/search/wsdl", "Endpoint", writer.ToXml(Endpoint));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Endpoint" && reader.NamespaceUri == "http://www.onvif.org/ver10/search/wsdl")
            {
              Endpoint = reader.ToDateTime(reader.ReadElementText());
              return true;
            }

            return false;
        }
    }
}
