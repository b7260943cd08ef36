/*
 * Holds a GetActionsResponse: the actions configured on the device, as an OnvifAction array. On
 * output each entry is written as a repeated Action element in the action engine namespace. On
 * input each matching element is read into a new OnvifAction and appended, and EndXmlRead then
 * passes the array to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("GetActionsResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetActionsResponse : SharpOnvifCommon.Xml.XmlContract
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

        public GetActionsResponse() { }
        public GetActionsResponse(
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
                    // The type name given is Action, the same name that OnvifAction reports as its
                    // XmlTypeName.
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Action", this.actionField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "Action");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // An element with a different name or namespace returns false and is not stored.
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
