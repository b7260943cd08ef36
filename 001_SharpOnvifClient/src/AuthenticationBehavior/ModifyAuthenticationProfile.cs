/*
 * Request body that carries one AuthenticationProfile to be modified, with an empty response body.
 * The profile is written and read as a single child element, so no Append or Trim step is
 * involved.
 */
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("ModifyAuthenticationProfile", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ModifyAuthenticationProfileRequest : XmlContract
    {
        private AuthenticationProfile authenticationProfileField;

        [XmlElement(Order = 0)]
        public AuthenticationProfile AuthenticationProfile
        {
            get { return authenticationProfileField; }
            set { authenticationProfileField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The profile is passed to WriteElement without a null check, so whatever WriteElement
            // does with null decides the output.
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile", authenticationProfileField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AuthenticationProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // A later AuthenticationProfile element overwrites the one read before it, because
                // only one is kept.
                this.authenticationProfileField = reader.ReadElementObject(() => new AuthenticationProfile());

                return true;
            }

            return false;
        }

        public ModifyAuthenticationProfileRequest()
        {
        }

        public ModifyAuthenticationProfileRequest(AuthenticationProfile authenticationProfile)
        {
            this.authenticationProfileField = authenticationProfile;
        }
    }

    /// <summary>
    /// The response has no fields or overrides, so it adds no content of its own.
    /// </summary>
    [XmlRoot("ModifyAuthenticationProfileResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ModifyAuthenticationProfileResponse : XmlContract
    {
    }
}
