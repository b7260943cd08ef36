using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// The reply body for an auxiliary command. It holds the device's answer as plain text in a
    /// single element.
    /// </summary>
    [XmlRoot("SendAuxiliaryCommandResponse", Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class SendAuxiliaryCommandResponse: SharpOnvifCommon.Xml.XmlContract
    {
        private string auxiliaryCommandResponseField;

        [XmlElement(Order=0)]
        public string AuxiliaryCommandResponse {
            get {
                return this.auxiliaryCommandResponseField;
            }
            set {
                this.auxiliaryCommandResponseField = value;
            }
        }

        public SendAuxiliaryCommandResponse() {
        }
        
        public SendAuxiliaryCommandResponse(string auxiliaryCommandResponse) {
            this.auxiliaryCommandResponseField = auxiliaryCommandResponse;
        }

        /// <summary>
        /// Write child XML nodes of this contract using the specified XML writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The reply text is always written as the only child element, in the device namespace.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "AuxiliaryCommandResponse", this.auxiliaryCommandResponseField);
        }

        /// <summary>
        /// Read child XML nodes of this contract using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader node was recognized; otherwise, false.</returns>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The element must match on both local name and device namespace. Any other element
            // returns false, leaving it for the base contract to handle.
            if ((reader.LocalName == "AuxiliaryCommandResponse")
                        && (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")))
            {
                this.auxiliaryCommandResponseField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
