/*
 * Models the SetRelayOutputSettings request: the token of a relay output and the settings to give
 * it. WriteXmlContent emits RelayOutputToken and then Properties, the nested settings written as a
 * schema RelayOutputSettings. ReadXmlElement fills the two fields back from device-namespace
 * elements.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRelayOutputSettings", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRelayOutputSettingsRequest : XmlContract
    {
        private string relayOutputTokenField;
        /// <summary>
        /// The element name Properties differs from the type name RelayOutputSettings. The writer
        /// gets both: the element name in the device namespace and the type in the schema
        /// namespace.
        /// </summary>
        private RelayOutputSettings propertiesField;

        [XmlElement(Order = 0)]
        public string RelayOutputToken
        {
            get { return this.relayOutputTokenField; }
            set { this.relayOutputTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public RelayOutputSettings Properties
        {
            get { return this.propertiesField; }
            set { this.propertiesField = value; }
        }

        public SetRelayOutputSettingsRequest()
        {
        }

        public SetRelayOutputSettingsRequest(string relayOutputToken, RelayOutputSettings properties)
        {
            this.relayOutputTokenField = relayOutputToken;
            this.propertiesField = properties;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RelayOutputToken",
                this.relayOutputTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Properties", (XmlContract)this.propertiesField,
                "http://www.onvif.org/ver10/schema", "RelayOutputSettings");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RelayOutputToken":
                    // A RelayOutputToken in another namespace breaks out of the switch, and the
                    // method returns false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                        break;
                    this.relayOutputTokenField = reader.ReadElementText();
                    return true;
                case "Properties":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // The factory lambda supplies the new RelayOutputSettings instance, and
                        // the result replaces any earlier Properties value.
                        this.propertiesField = reader.ReadElementObject<RelayOutputSettings>(() => new RelayOutputSettings());
                        return true;
                    }

                    break;
            }

            return false;
        }
    }
}
