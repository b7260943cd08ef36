/*
 * Holds the single boolean answer of the SetNetworkInterfaceDot1XConfiguration call and maps it to
 * one RebootNeeded element. This class has no Specified flag, unlike the optional booleans
 * elsewhere in this namespace, so the element is always written, even when it is false.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("SetNetworkInterfaceDot1XConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class SetNetworkInterfaceDot1XConfigurationResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private bool rebootNeededField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool RebootNeeded
        {
            get
            {
                return this.rebootNeededField;
            }
            set
            {
                this.rebootNeededField = value;
            }
        }

        public SetNetworkInterfaceDot1XConfigurationResponse()
        {
        }

        public SetNetworkInterfaceDot1XConfigurationResponse(bool rebootNeeded)
        {
            this.rebootNeededField = rebootNeeded;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The writer's ToXml turns the bool into text before it is written as element text.
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"RebootNeeded", writer.ToXml(this.rebootNeededField));
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"RebootNeeded" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    // The element text is read in full and then converted with the reader's
                    // ToBoolean. Any element that does not match returns false.
                    this.rebootNeededField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                default:
                    return false;
            }
        }
    }
}
