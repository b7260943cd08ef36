/*
 * Request body that carries one SecurityLevel to be modified, with an empty response. The single
 * object is written as the SecurityLevel element and read back into a fresh instance.
 */
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("ModifySecurityLevel", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ModifySecurityLevelRequest : XmlContract
    {
        private SecurityLevel securityLevelField;

        [XmlElement(Order = 0)]
        public SecurityLevel SecurityLevel
        {
            get { return securityLevelField; }
            set { securityLevelField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // There is no null guard here, unlike the array-based classes, so a null field is
            // still handed to WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel", securityLevelField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SecurityLevel" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // The newest matching element wins; earlier ones are overwritten.
                this.securityLevelField = reader.ReadElementObject(() => new SecurityLevel());

                return true;
            }

            return false;
        }

        public ModifySecurityLevelRequest()
        {
        }

        public ModifySecurityLevelRequest(SecurityLevel securityLevel)
        {
            this.securityLevelField = securityLevel;
        }
    }

    /// <summary>
    /// The response has no fields or content of its own.
    /// </summary>
    [XmlRoot("ModifySecurityLevelResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ModifySecurityLevelResponse : XmlContract
    {
    }
}
