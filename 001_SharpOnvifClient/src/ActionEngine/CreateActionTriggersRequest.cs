/*
 * Request body for creating action triggers: its XmlRoot names the element CreateActionTriggers in
 * the actionengine namespace. Its content is a list of ActionTriggerConfiguration entries written
 * as repeated ActionTrigger elements. It overrides only content writing, element reading and
 * EndXmlRead, not attributes or XmlTypeName.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("CreateActionTriggers", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class CreateActionTriggersRequest : SharpOnvifCommon.Xml.XmlContract
    {
        
        private ActionTriggerConfiguration[] actionTriggerField;

        [System.Xml.Serialization.XmlElementAttribute("ActionTrigger", Order=0)]
        public ActionTriggerConfiguration[] ActionTrigger {
            get {
                return this.actionTriggerField;
            }
            set {
                this.actionTriggerField = value;
            }
        }

        public CreateActionTriggersRequest()
        {
        }
        
        /// <summary>
        /// Stores the given array reference as is. A null array gives a request with no
        /// ActionTrigger elements.
        /// </summary>
        public CreateActionTriggersRequest(ActionTriggerConfiguration[] actionTrigger)
        {
            this.actionTriggerField = actionTrigger;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            if ((this.actionTriggerField != null))
                for (int i0 = 0; (i0 < this.actionTriggerField.Length); i0 = (i0 + 1))
                {
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ActionTrigger", this.actionTriggerField[i0], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTriggerConfiguration");
                }
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "ActionTrigger") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                reader.Append(ref this.actionTriggerField, reader.ReadElementObject<ActionTriggerConfiguration>(() => new ActionTriggerConfiguration()));
                return true;
            }

            // Any element other than ActionTrigger in the actionengine namespace makes this return
            // false.
            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The trigger array, grown by one Append per element, is passed to reader.Trim.
            reader.Trim(ref this.actionTriggerField);
        }
    }
}
