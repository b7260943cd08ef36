/*
 * Carries a ModifyActions request as an OnvifAction array. On output each entry is written as an
 * Action element in the action engine namespace, with the type name Action. On input a new
 * OnvifAction is appended for each matching element, and EndXmlRead then passes the array to
 * reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("ModifyActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ModifyActionsRequest : SharpOnvifCommon.Xml.XmlContract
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

        public ModifyActionsRequest() { }
        public ModifyActionsRequest(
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
                    // Action is the type name OnvifAction reports, so writer and type agree.
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Action", this.actionField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "Action");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Any element not matching both the name and the namespace returns false.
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
