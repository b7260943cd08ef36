/*
 * Request body for GetCRL that names one CRL by its CrlID string. Writing passes the field to
 * WriteElementString under CrlID. Reading assigns the text of a matching CrlID child straight to
 * the field.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetCRL", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCRLRequest : XmlContract
    {

        private string crlIDField;

        /// <summary>
        /// NCName is declared for XmlSerializer only; neither method here checks the value against
        /// that form.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType = "NCName")]
        public string CrlID
        {
            get
            {
                return this.crlIDField;
            }
            set
            {
                this.crlIDField = value;
            }
        }

        public GetCRLRequest()
        {
        }

        public GetCRLRequest(string crlID)
        {
            this.crlIDField = crlID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CrlID", crlIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CrlID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                // Because the field is assigned rather than appended, a later CrlID element
                // replaces an earlier one.
                crlIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
