/*
 * Request and response bodies for fetching security level information by token. The request
 * carries a string array and the response an array of SecurityLevelInfo objects. Both classes
 * write one element per array item and nothing when the array is null. On read they collect
 * matching children through Append, then finish with a single Trim call in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("GetSecurityLevelInfo", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelInfoRequest : XmlContract
    {
        /// <summary>
        /// A null array writes no Token elements, and so does an empty one.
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
                // The order of the array becomes the order of the Token elements on the wire.
                Array.ForEach(tokenField, value => writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", value));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Tokens from other namespaces fail this check, so the method returns false and does
            // not consume them.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // Each Token's text is appended by reference, which grows the array one item per
                // element.
                reader.Append(ref tokenField, reader.ReadElementText());

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref tokenField);
        }

        public GetSecurityLevelInfoRequest()
        {
        }

        public GetSecurityLevelInfoRequest(string[] token)
        {
            this.tokenField = token;
        }
    }

    [XmlRoot("GetSecurityLevelInfoResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelInfoResponse : XmlContract
    {
        private SecurityLevelInfo[] securityLevelInfoField;

        [XmlElement("SecurityLevelInfo", Order = 0)]
        public SecurityLevelInfo[] SecurityLevelInfo
        {
            get { return securityLevelInfoField; }
            set { securityLevelInfoField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (securityLevelInfoField != null)
            {
                // Each item is written under the SecurityLevelInfo element name with the schema
                // type of the same name.
                Array.ForEach(securityLevelInfoField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelInfo", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevelInfo"));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SecurityLevelInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // The factory supplies an empty SecurityLevelInfo for each element, and the
                // element's content is read into it before it is added.
                reader.Append(ref securityLevelInfoField, reader.ReadElementObject(() => new SecurityLevelInfo()));

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref securityLevelInfoField);
        }

        public GetSecurityLevelInfoResponse()
        {
        }

        public GetSecurityLevelInfoResponse(SecurityLevelInfo[] securityLevelInfo)
        {
            this.securityLevelInfoField = securityLevelInfo;
        }
    }
}
