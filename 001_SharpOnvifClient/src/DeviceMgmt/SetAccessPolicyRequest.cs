using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// The request that uploads an access policy file. Its root element is SetAccessPolicy in the
    /// device namespace.
    /// </summary>
    [XmlRoot("SetAccessPolicy", Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public class SetAccessPolicyRequest: SharpOnvifCommon.Xml.XmlContract
    {
        private SharpOnvifCommon.Onvif.BinaryData policyFileField;
        
        [XmlElement(Order=0)]
        public SharpOnvifCommon.Onvif.BinaryData PolicyFile {
            get {
                return this.policyFileField;
            }
            set {
                this.policyFileField = value;
            }
        }

        public SetAccessPolicyRequest() {
        }
        
        public SetAccessPolicyRequest(SharpOnvifCommon.Onvif.BinaryData policyFile) {
            this.policyFileField = policyFile;
        }

        /// <summary>
        /// Write child XML nodes of this contract using the specified XML writer.
        /// </summary>
        /// <param name="writer">An XML writer.</param>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // The policy file is written as a device-namespace element typed as the schema's
            // BinaryData.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "PolicyFile", this.policyFileField, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        /// <summary>
        /// Read child XML nodes of this contract using the specified xml reader.
        /// </summary>
        /// <param name="reader">An XML reader.</param>
        /// <returns>true if the reader node was recognized; otherwise, false.</returns>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // The element must match on both local name and device namespace. Anything else
            // returns false and leaves the policy file unset.
            if ((reader.LocalName == "PolicyFile")
                        && (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")))
            {
                // A new BinaryData is created for each read, so a previous value is replaced, not
                // merged.
                this.policyFileField = reader.ReadElementObject(delegate { return new SharpOnvifCommon.Onvif.BinaryData(); });
                return true;
            }
            return false;
        }
    }
}
