/*
 * Carries a CreateActions request: an array of ActionConfiguration values written as repeated
 * Action elements in the action engine namespace, and rebuilt element by element when a message is
 * read. WriteXmlContent and ReadXmlElement are the XmlContract hooks for output and input, and
 * EndXmlRead runs once the elements have been read.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("CreateActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class CreateActionsRequest : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Null writes no Action elements at all, and an empty array writes none either.
        /// </summary>
        private ActionConfiguration[] actionField;

        [System.Xml.Serialization.XmlElementAttribute("Action", Order=0)]
        public ActionConfiguration[] Action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
            }
        }

        public CreateActionsRequest() { }
        public CreateActionsRequest(
                    ActionConfiguration[] action)
        {
            this.actionField = action;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            if (this.actionField != null)
            {
                for (int i = 0; i < this.actionField.Length; i++)
                {
                    // Each item becomes its own Action element, tagged with the type name
                    // ActionConfiguration in the same namespace.
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Action", this.actionField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Both the local name and the namespace must match; any other element returns false
            // and is not stored here.
            if ((reader.LocalName == "Action") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                reader.Append(ref this.actionField, reader.ReadElementObject(() => new ActionConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Hands the array that reader.Append built up during reading to reader.Trim.
            reader.Trim(ref this.actionField);
        }
    }
}
