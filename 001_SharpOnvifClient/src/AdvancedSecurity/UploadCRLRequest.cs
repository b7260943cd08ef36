/*
 * Builds the UploadCRL request from raw bytes, a text alias, and an optional nested
 * UploadCRLAnyParameters that holds extension elements. WriteXmlContent writes Crl, Alias and
 * anyParameters in the order of their Order values, and ReadXmlElement restores each one from a
 * child that matches by name and namespace.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCRL", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCRLRequest : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Raw bytes. They become element text only through the writer's ToXml and come back
        /// through the reader's ToByteArray.
        /// </summary>
        private byte[] crlField;

        private string aliasField;

        private UploadCRLAnyParameters anyParametersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte[] Crl
        {
            get
            {
                return this.crlField;
            }
            set
            {
                this.crlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public UploadCRLAnyParameters anyParameters
        {
            get
            {
                return this.anyParametersField;
            }
            set
            {
                this.anyParametersField = value;
            }
        }

        public UploadCRLRequest()
        {
        }

        /// <summary>
        /// Stores the array reference itself, so later changes the caller makes to that array show
        /// up in the request. anyParameters may be passed as null.
        /// </summary>
        public UploadCRLRequest(byte[] crl, string alias, UploadCRLAnyParameters anyParameters)
        {
            this.crlField = crl;
            this.aliasField = alias;
            this.anyParametersField = anyParameters;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Crl", writer.ToXml(this.crlField));
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Alias", this.aliasField);
            // Unlike the two fields before it, anyParameters is handed to WriteElement as a nested
            // object, not as text.
            writer.WriteElement(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"anyParameters", this.anyParametersField, null, null);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"Crl" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    // The element text is read in full, then converted to bytes with ToByteArray.
                    this.crlField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case @"Alias" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.aliasField = reader.ReadElementText();
                    return true;
                case @"anyParameters" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    // ReadElementObject receives a factory that creates the UploadCRLAnyParameters
                    // instance to fill. A repeated anyParameters element replaces the earlier
                    // object.
                    this.anyParametersField = reader.ReadElementObject<UploadCRLAnyParameters>(() => new UploadCRLAnyParameters());
                    return true;
                default:
                    return false;
            }
        }
    }
}
