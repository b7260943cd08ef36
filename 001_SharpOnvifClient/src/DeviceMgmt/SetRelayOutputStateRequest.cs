/*
 * Encodes the SetRelayOutputState request: which relay output to drive and the logical state to
 * put it in. The token is written as plain text, while the enum state goes through EnumXml in both
 * directions: ToXml when writing and ParseRelayLogicalState when reading. Both sides must
 * therefore agree on the text for each state.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRelayOutputState", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRelayOutputStateRequest : XmlContract
    {
        private string relayOutputTokenField;
        /// <summary>
        /// This is an enum field, so a new instance holds the enum's default value and writes it
        /// unless it is set.
        /// </summary>
        private RelayLogicalState logicalStateField;

        [XmlElement(Order = 0)]
        public string RelayOutputToken
        {
            get { return this.relayOutputTokenField; }
            set { this.relayOutputTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public RelayLogicalState LogicalState
        {
            get { return this.logicalStateField; }
            set { this.logicalStateField = value; }
        }

        public SetRelayOutputStateRequest()
        {
        }

        public SetRelayOutputStateRequest(string relayOutputToken, RelayLogicalState logicalState)
        {
            this.relayOutputTokenField = relayOutputToken;
            this.logicalStateField = logicalState;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RelayOutputToken",
                this.relayOutputTokenField);
            // The state element is always written, after RelayOutputToken, with text supplied by
            // EnumXml rather than by the writer.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "LogicalState",
                EnumXml.ToXml(this.logicalStateField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RelayOutputToken":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        this.relayOutputTokenField = reader.ReadElementText();
                        return true;
                    }

                    break;
                case "LogicalState":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // Text that EnumXml cannot map is dealt with inside
                        // ParseRelayLogicalState, not here.
                        this.logicalStateField = EnumXml.ParseRelayLogicalState(reader.ReadElementText());
                        return true;
                    }

                    break;
            }

            return false;
        }
    }
}
