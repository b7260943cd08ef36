/*
 * Request body for SetCnMapsToUser, holding one boolean. The value is written as text via
 * writer.ToXml and parsed back with reader.ToBoolean.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCnMapsToUser", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCnMapsToUserRequest : XmlContract
    {

        /// <summary>
        /// Defaults to false when not set or not read, and it is written every time, since a bool
        /// cannot be absent.
        /// </summary>
        private bool cnMapsToUserField;

        [XmlElement(Order=0)]
        public bool cnMapsToUser
        {
            get
            {
                return this.cnMapsToUserField;
            }
            set
            {
                this.cnMapsToUserField = value;
            }
        }

        public SetCnMapsToUserRequest()
        {
        }

        public SetCnMapsToUserRequest(bool cnMapsToUser)
        {
            this.cnMapsToUserField = cnMapsToUser;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "cnMapsToUser", writer.ToXml(cnMapsToUserField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The lower-case element name must match what WriteXmlContent emits. Any other element
            // returns false.
            if (reader.LocalName == "cnMapsToUser" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                cnMapsToUserField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
