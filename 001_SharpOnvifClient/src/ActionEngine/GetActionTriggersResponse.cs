/*
 * Holds a GetActionTriggersResponse: the triggers a device reports, as an ActionTrigger array. On
 * output each trigger is written as a repeated ActionTrigger element in the action engine
 * namespace, with the type name ActionTrigger. On input one ActionTrigger is created per matching
 * element and appended to the array. EndXmlRead then passes that array to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute("GetActionTriggersResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetActionTriggersResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private ActionTrigger[] actionTriggerField;

        [System.Xml.Serialization.XmlElementAttribute("ActionTrigger", Order=0)]
        public ActionTrigger[] ActionTrigger
        {
            get
            {
                return this.actionTriggerField;
            }
            set
            {
                this.actionTriggerField = value;
            }
        }

        public GetActionTriggersResponse() { }
        public GetActionTriggersResponse(
                    ActionTrigger[] actionTrigger)
        {
            this.actionTriggerField = actionTrigger;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Null means no ActionTrigger elements are written.
            if (this.actionTriggerField != null)
            {
                for (int i = 0; i < this.actionTriggerField.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ActionTrigger", this.actionTriggerField[i], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTrigger");
                }
            }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Only ActionTrigger in the action engine namespace is taken; any other element
            // returns false.
            if ((reader.LocalName == "ActionTrigger") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // The factory lambda creates a fresh ActionTrigger for each element, so entries
                // never share an instance.
                reader.Append(ref this.actionTriggerField, reader.ReadElementObject(() => new ActionTrigger()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Runs after the child elements, on the array filled by reader.Append.
            reader.Trim(ref this.actionTriggerField);
        }
    }

}
