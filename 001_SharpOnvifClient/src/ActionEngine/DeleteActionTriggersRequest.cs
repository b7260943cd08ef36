/*
 * Carries a DeleteActionTriggers request as an array of token strings. On output each token is
 * written as a text-only Token element in the action engine namespace. On input the text of each
 * matching Token element is appended to the array, which EndXmlRead then passes to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("DeleteActionTriggers", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class DeleteActionTriggersRequest : SharpOnvifCommon.Xml.XmlContract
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

        public DeleteActionTriggersRequest() { }
        public DeleteActionTriggersRequest(
                    string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes no Token elements.
            if (this.tokenField != null)
            {
                for (int i = 0; i < this.tokenField.Length; i++)
                {
                    // Tokens are written through WriteElementString as plain text, not as nested
                    // contract objects.
                    writer.WriteElementString("http://www.onvif.org/ver10/actionengine/wsdl", "Token", this.tokenField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // A Token element in any other namespace returns false and is not added.
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Only the element text is taken, through ReadElementText, and appended with
                // reader.Append.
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
