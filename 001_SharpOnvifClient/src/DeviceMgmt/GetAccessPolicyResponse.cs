/*
 * Holds an access policy file as a BinaryData payload and maps it to and from one PolicyFile
 * element. The element is named in the device namespace and its type in the schema namespace, and
 * the write and read sides must use the same pair.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetAccessPolicyResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetAccessPolicyResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public BinaryData PolicyFile { get; set; }

        public GetAccessPolicyResponse()
        {
        }

        public GetAccessPolicyResponse(BinaryData policyFile)
        {
            this.PolicyFile = policyFile;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "PolicyFile", this.PolicyFile, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the name and the namespace must match, so a PolicyFile element in another
            // namespace returns false and is not consumed here.
            if (reader.LocalName == "PolicyFile" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.PolicyFile = reader.ReadElementObject<BinaryData>(() => new BinaryData());
                return true;
            }
            return false;
        }
    }
}
