/*
 * Message bodies for asking a device for authentication profiles by token, and for the profiles it
 * returns. Each class maps one array field to repeated XML elements in the authentication-behavior
 * namespace. Writing walks the array in order and emits one element per item, and skips the array
 * entirely when it is null. Reading is element by element: ReadXmlElement claims each matching
 * child and passes it to Append, and EndXmlRead then hands the gathered array to Trim once, after
 * all children are read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("GetAuthenticationProfiles", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetAuthenticationProfilesRequest : XmlContract
    {
        /// <summary>
        /// Null and an empty array both produce no Token elements, so the two cannot be told apart
        /// once sent.
        /// </summary>
        private string[] tokenField;

        [XmlElement("Token", Order = 0)]
        public string[] Token
        {
            get { return tokenField; }
            set { tokenField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (tokenField != null)
            {
                // Each token becomes its own sibling Token element, so {"a", "b"} writes two
                // elements in that order.
                Array.ForEach(tokenField, value => writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", value));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The local name and the namespace must both match; a Token element from any other
            // namespace is left alone and false is returned.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // Append gets the field by reference so it can swap in a new array; repeated Token
                // elements accumulate in document order.
                reader.Append(ref tokenField, reader.ReadElementText());

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs after the last child element, so any cleanup Trim applies sees the
            // complete array.
            reader.Trim(ref tokenField);
        }

        public GetAuthenticationProfilesRequest()
        {
        }

        public GetAuthenticationProfilesRequest(string[] token)
        {
            this.tokenField = token;
        }
    }

    [XmlRoot("GetAuthenticationProfilesResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetAuthenticationProfilesResponse : XmlContract
    {
        private AuthenticationProfile[] authenticationProfileField;

        [XmlElement("AuthenticationProfile", Order = 0)]
        public AuthenticationProfile[] AuthenticationProfile
        {
            get { return authenticationProfileField; }
            set { authenticationProfileField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (authenticationProfileField != null)
            {
                Array.ForEach(authenticationProfileField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile"));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A fresh AuthenticationProfile is created through the factory for each matching
            // element and filled from that element before it is appended.
            if (reader.LocalName == "AuthenticationProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                reader.Append(ref authenticationProfileField, reader.ReadElementObject(() => new AuthenticationProfile()));

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref authenticationProfileField);
        }

        public GetAuthenticationProfilesResponse()
        {
        }

        public GetAuthenticationProfilesResponse(AuthenticationProfile[] authenticationProfile)
        {
            this.authenticationProfileField = authenticationProfile;
        }
    }
}
