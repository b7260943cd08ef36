/*
 * Holds a GetServiceCapabilitiesResponse with a single ActionEngineCapabilities child. On output
 * that one object is written as a Capabilities element. On input it is read back from a
 * Capabilities element in the action engine namespace, and there is no array to trim afterwards.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetServiceCapabilitiesResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private ActionEngineCapabilities capabilitiesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionEngineCapabilities Capabilities
        {
            get
            {
                return this.capabilitiesField;
            }
            set
            {
                this.capabilitiesField = value;
            }
        }

        public GetServiceCapabilitiesResponse() { }
        public GetServiceCapabilitiesResponse(
                    ActionEngineCapabilities capabilities)
        {
            this.capabilitiesField = capabilities;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A single element is written with no loop or null test; the field is passed to
            // writer.WriteElement as it stands.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/actionengine/wsdl", "ActionEngineCapabilities");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Any other element, or Capabilities in a foreign namespace, returns false.
            if ((reader.LocalName == "Capabilities") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Plain assignment, so a second matching Capabilities element replaces the first.
                this.capabilitiesField = reader.ReadElementObject(() => new ActionEngineCapabilities());
                return true;
            }

            return false;
        }
    }
}
