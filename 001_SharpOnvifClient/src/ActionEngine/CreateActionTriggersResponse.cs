/*
 * Response body rooted at CreateActionTriggersResponse. Each ActionTrigger child is read as an
 * ActionTrigger, so every entry carries its Token alongside the configuration. Repeated children
 * are appended in document order and the array goes to reader.Trim when the read ends.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("CreateActionTriggersResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class CreateActionTriggersResponse : SharpOnvifCommon.Xml.XmlContract
    {
        
        private ActionTrigger[] actionTriggerField;

        [System.Xml.Serialization.XmlElementAttribute("ActionTrigger", Order=0)]
        public ActionTrigger[] ActionTrigger {
            get {
                return this.actionTriggerField;
            }
            set {
                this.actionTriggerField = value;
            }
        }

        public CreateActionTriggersResponse()
        {
        }
        
        public CreateActionTriggersResponse(ActionTrigger[] actionTrigger)
        {
            this.actionTriggerField = actionTrigger;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            if ((this.actionTriggerField != null))
                for (int i0 = 0; (i0 < this.actionTriggerField.Length); i0 = (i0 + 1))
                {
                    // Same ActionTrigger element name as in the request, but tagged with the type
                    // ActionTrigger instead of ActionTriggerConfiguration.
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ActionTrigger", this.actionTriggerField[i0], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTrigger");
                }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "ActionTrigger") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Entries are appended in document order, so two ActionTrigger elements give a
                // two-entry array.
                reader.Append(ref this.actionTriggerField, reader.ReadElementObject<ActionTrigger>(() => new ActionTrigger()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.actionTriggerField);
        }
    }
}
