/*
 * Request body for SetClientAuthenticationRequired, holding one boolean flag. The flag is turned
 * into XML text through writer.ToXml and read back through reader.ToBoolean applied to the element
 * text.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetClientAuthenticationRequired", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetClientAuthenticationRequiredRequest : XmlContract
    {

        /// <summary>
        /// A non-nullable bool, so it is false whenever it is never set or no matching element is
        /// read, and it is always written.
        /// </summary>
        private bool clientAuthenticationRequiredField;

        [XmlElement(Order=0)]
        public bool clientAuthenticationRequired
        {
            get
            {
                return this.clientAuthenticationRequiredField;
            }
            set
            {
                this.clientAuthenticationRequiredField = value;
            }
        }

        public SetClientAuthenticationRequiredRequest()
        {
        }

        public SetClientAuthenticationRequiredRequest(bool clientAuthenticationRequired)
        {
            this.clientAuthenticationRequiredField = clientAuthenticationRequired;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name starts in lower case, like the property, and must stay identical to
            // the name checked in ReadXmlElement.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "clientAuthenticationRequired", writer.ToXml(clientAuthenticationRequiredField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "clientAuthenticationRequired" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                clientAuthenticationRequiredField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
