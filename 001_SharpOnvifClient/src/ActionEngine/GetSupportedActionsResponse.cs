/*
 * Holds a GetSupportedActionsResponse wrapping one SupportedActions object. On output it is
 * written as a SupportedActions element. On input it is read from a SupportedActions element in
 * the action engine namespace.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetSupportedActionsResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetSupportedActionsResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private SupportedActions supportedActionsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SupportedActions SupportedActions
        {
            get
            {
                return this.supportedActionsField;
            }
            set
            {
                this.supportedActionsField = value;
            }
        }

        public GetSupportedActionsResponse() { }
        public GetSupportedActionsResponse(
                    SupportedActions supportedActions)
        {
            this.supportedActionsField = supportedActions;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // One element is written with no null check; the field goes to writer.WriteElement as
            // it is.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "SupportedActions", this.supportedActionsField, "http://www.onvif.org/ver10/actionengine/wsdl", "SupportedActions");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // An element that fails the name or namespace test returns false.
            if ((reader.LocalName == "SupportedActions") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Assignment, not Append, so a repeated SupportedActions element overwrites the
                // earlier one.
                this.supportedActionsField = reader.ReadElementObject(() => new SupportedActions());
                return true;
            }

            return false;
        }
    }
}
