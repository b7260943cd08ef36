/*
 * Holds the identifier returned by the UploadCRL call and maps it to one CrlID element. Writing
 * and reading cover only that element. ReadXmlElement returns false for anything else, and a
 * repeated CrlID replaces the earlier value.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCRLResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCRLResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private string crlIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="NCName")]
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

        public UploadCRLResponse()
        {
        }

        /// <summary>
        /// Stores the id as given; the NCName data type declared on the property is not checked
        /// here.
        /// </summary>
        public UploadCRLResponse(string crlID)
        {
            this.crlIDField = crlID;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CrlID", this.crlIDField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Both the local name and the namespace must match before the text is taken.
                case @"CrlID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.crlIDField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
