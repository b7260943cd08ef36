/*
 * Carries a DeleteActions request as an array of token strings. On output each token is written as
 * a text Token element in the action engine namespace. On input each matching element's text is
 * appended to the array, and the array is handed to reader.Trim when reading ends.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("DeleteActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class DeleteActionsRequest : SharpOnvifCommon.Xml.XmlContract
    {

        private string[] tokenField;

        [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
        public string[] Token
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

        public DeleteActionsRequest() { }
        public DeleteActionsRequest(
                    string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes nothing, so no Token elements are produced.
            if (this.tokenField != null)
            {
                for (int i = 0; i < this.tokenField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/actionengine/wsdl", "Token", this.tokenField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The name and the namespace must both match; any other element returns false.
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Each matching Token adds its text to tokenField through reader.Append.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.tokenField);
        }
    }
}
