using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// The request body for the auxiliary command operation. The root element is
    /// SendAuxiliaryCommand in the device namespace, not the class name.
    /// </summary>
    [XmlRoot("SendAuxiliaryCommand", Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class SendAuxiliaryCommandRequest: SharpOnvifCommon.Xml.XmlContract
    {
        private string auxiliaryCommandField;

        [XmlElement(Order=0)]
        public string AuxiliaryCommand {
            get {
                return this.auxiliaryCommandField;
            }
            set {
                this.auxiliaryCommandField = value;
            }
        }

        public SendAuxiliaryCommandRequest() {
        }
        
        public SendAuxiliaryCommandRequest(string auxiliaryCommand) {
            this.auxiliaryCommandField = auxiliaryCommand;
        }

        /// <summary>
        /// Write child XML nodes of this contract using the specified XML writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The command text is always written as the only child element. Its content is passed
            // through unchanged.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "AuxiliaryCommand", this.auxiliaryCommandField);
        }

        /// <summary>
        /// Read child XML nodes of this contract using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader node was recognized; otherwise, false.</returns>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Both the local name and the device namespace must match. An element with either one
            // different returns false and is not taken as the command.
            if ((reader.LocalName == "AuxiliaryCommand")
                        && (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")))
            {
                this.auxiliaryCommandField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
