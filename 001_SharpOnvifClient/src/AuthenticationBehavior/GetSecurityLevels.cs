/*
 * Request and response bodies for fetching security levels by token. The request holds a string
 * array and the response holds SecurityLevel objects. Writing emits one element per array entry
 * and skips null arrays. Reading collects matching elements with Append and closes with Trim in
 * EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlRoot("GetSecurityLevels", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelsRequest : XmlContract
    {
        /// <summary>
        /// Leaving this null or empty writes no Token element at all.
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
                // One Token element is written per string, in array order.
                Array.ForEach(tokenField, value => writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", value));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both name and namespace are required; otherwise false reports the element as not
            // handled here.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // The field is passed by reference so Append can return a larger array holding the
                // new text.
                reader.Append(ref tokenField, reader.ReadElementText());

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref tokenField);
        }

        public GetSecurityLevelsRequest()
        {
        }

        public GetSecurityLevelsRequest(string[] token)
        {
            this.tokenField = token;
        }
    }

    [XmlRoot("GetSecurityLevelsResponse", Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class GetSecurityLevelsResponse : XmlContract
    {
        private SecurityLevel[] securityLevelField;

        [XmlElement("SecurityLevel", Order = 0)]
        public SecurityLevel[] SecurityLevel
        {
            get { return securityLevelField; }
            set { securityLevelField = value; }
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (securityLevelField != null)
            {
                // The element name and the schema type name passed here are both SecurityLevel.
                Array.ForEach(securityLevelField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel"));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "SecurityLevel" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // A new SecurityLevel is created for each element, read, and then appended.
                reader.Append(ref securityLevelField, reader.ReadElementObject(() => new SecurityLevel()));

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref securityLevelField);
        }

        public GetSecurityLevelsResponse()
        {
        }

        public GetSecurityLevelsResponse(SecurityLevel[] securityLevel)
        {
            this.securityLevelField = securityLevel;
        }
    }
}
