/*
 * Carries the single access point token sent in a GetAccessPointState call, written and read as
 * one Token element in the access control namespace. WriteXmlContent emits the token and
 * ReadXmlElement fills it back from a matching element, so one instance round-trips through
 * XmlContract.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointState", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointStateRequest : XmlContract
    {
        private string tokenField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        public GetAccessPointStateRequest()
        {
        }

        public GetAccessPointStateRequest(string token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", this.tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. A Token element in any other
            // namespace returns false and leaves tokenField unchanged.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
