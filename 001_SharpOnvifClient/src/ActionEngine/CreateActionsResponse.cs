/*
 * Holds a CreateActionsResponse body: the actions returned for a create call, kept as an
 * OnvifAction array. On output each entry is written as a repeated Action element in the action
 * engine namespace. On input one OnvifAction is appended per matching element, and EndXmlRead then
 * passes the array to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("CreateActionsResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class CreateActionsResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private OnvifAction[] actionField;

        [System.Xml.Serialization.XmlElementAttribute("Action", Order=0)]
        public OnvifAction[] Action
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

        public CreateActionsResponse() { }
        public CreateActionsResponse(
                    OnvifAction[] action)
        {
            this.actionField = action;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes no Action elements.
            if (this.actionField != null)
            {
                for (int i = 0; i < this.actionField.Length; i++)
                {
                    // The type name passed is Action, not OnvifAction, which matches the
                    // XmlTypeName that OnvifAction reports.
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Action", this.actionField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "Action");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // An Action element from any other namespace fails this test, so false is returned for
            // it.
            if ((reader.LocalName == "Action") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                reader.Append(ref this.actionField, reader.ReadElementObject(() => new OnvifAction()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.actionField);
        }
    }
}
