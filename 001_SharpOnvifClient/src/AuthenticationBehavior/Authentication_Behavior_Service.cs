/*
 * Defines the SetSecurityLevel request and response bodies, plus this service's factory that maps
 * an XML namespace and type name to a contract instance. SecurityLevel is written and read in the
 * service's own namespace, not unqualified. The factory recognises four type names in that
 * namespace and sends every other lookup to the shared Onvif factory.
 */
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SharpOnvifClient.AuthenticationBehavior
{
    /// <remarks/>
    [XmlRoot("SetSecurityLevel", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SetSecurityLevelRequest : XmlContract
    {
        private SecurityLevel securityLevelField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public SecurityLevel SecurityLevel
        {
            get
            {
                return this.securityLevelField;
            }
            set
            {
                this.securityLevelField = value;
            }
        }

        public SetSecurityLevelRequest() { }

        public SetSecurityLevelRequest(SecurityLevel securityLevel)
        {
            securityLevelField = securityLevel;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes SecurityLevel in the authentication-behavior namespace, with its type name in
            // the same namespace.
            writer.WriteElement(@"http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel", securityLevelField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The namespace must match as well as the local name. A SecurityLevel element from
            // another namespace returns false and is not read.
            if (reader.LocalName == "SecurityLevel" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                securityLevelField = reader.ReadElementObject(() => new SecurityLevel());
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <remarks/>
    [XmlRoot("SetSecurityLevelResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class SetSecurityLevelResponse : XmlContract
    {
        public SetSecurityLevelResponse() { }
    }


    internal static class XmlTypeFactory
    {
        public static XmlContract Create(string ns, string name)
        {
			// Switches on the name first and then checks the namespace. A known name in a foreign
			// namespace breaks out of the switch and reaches the shared fallback.
			switch (name)
			{
				case "AuthenticationProfile":
					if (ns == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
					{
						return new AuthenticationProfile();
					}
					break;
				case "AuthenticationProfileInfo":
					if (ns == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
					{
						return new AuthenticationProfileInfo();
					}
					break;
				case "SecurityLevel":
					if (ns == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
					{
						return new SecurityLevel();
					}
					break;
				case "SecurityLevelInfo":
					if (ns == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
					{
						return new SecurityLevelInfo();
					}
					break;
			}
            // Every type name not handled above is resolved by
            // SharpOnvifCommon.Onvif.XmlTypeFactory.
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }

    }

}
