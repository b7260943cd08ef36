/*
 * Defines the GetEndpointReference request, which has no content, and its response, which carries
 * a GUID string plus any extra elements. The response writes the GUID first and then replays the
 * extra elements. On reading it claims every child: the GUID by name and namespace, and everything
 * else into the Any array, which EndXmlRead then passes to Trim.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetEndpointReference", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetEndpointReferenceRequest : XmlContract
    {
        public GetEndpointReferenceRequest()
        {
        }
    }

    [XmlRoot("GetEndpointReferenceResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetEndpointReferenceResponse : XmlContract
    {
        private string gUIDField;

        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public string GUID
        {
            get
            {
                return this.gUIDField;
            }
            set
            {
                this.gUIDField = value;
            }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        public GetEndpointReferenceResponse()
        {
        }

        public GetEndpointReferenceResponse(string gUID, XmlElement[] any)
        {
            this.gUIDField = gUID;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The GUID precedes the extra elements, following Order 0 and then Order 1.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "GUID", this.gUIDField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No element is ever rejected. A GUID in another namespace breaks out of the switch
            // and, like any unknown element, is collected into anyField instead of causing a false
            // return.
            switch (reader.LocalName)
            {
                case "GUID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.gUIDField = reader.ReadElementText();
                        return true;
                    }
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
