/*
 * Defines the GetDot11Status request and response. The request carries one interface token string,
 * which is written as a single text element and read back only when both name and namespace match.
 * The response holds one Dot11Status object that is passed to the reader and writer as a nested
 * element, so its inner fields are not handled in this file.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetDot11Status", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot11StatusRequest : XmlContract
    {
        private string interfaceTokenField;

        [XmlElement(Order = 0)]
        public string InterfaceToken
        {
            get
            {
                return this.interfaceTokenField;
            }
            set
            {
                this.interfaceTokenField = value;
            }
        }

        public GetDot11StatusRequest()
        {
        }

        public GetDot11StatusRequest(string interfaceToken)
        {
            this.interfaceTokenField = interfaceToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The token is written as given, and nothing here checks that it is set, so an unset
            // token is passed on as null.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "InterfaceToken", this.interfaceTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Only an InterfaceToken in the device WSDL namespace is accepted; any other
                // element ends in return false and leaves the token as it was.
                case "InterfaceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        this.interfaceTokenField = reader.ReadElementText();
                        return true;
                    }
            }
            return false;
        }
    }

    [XmlRoot("GetDot11StatusResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDot11StatusResponse : XmlContract
    {
        private Dot11Status statusField;

        [XmlElement(Order = 0)]
        public Dot11Status Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public GetDot11StatusResponse()
        {
        }

        public GetDot11StatusResponse(Dot11Status status)
        {
            this.statusField = status;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Status", this.statusField, "http://www.onvif.org/ver10/schema", "Dot11Status");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Status":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                    {
                        break;
                    }
                    else
                    {
                        // ReadElementObject receives a factory lambda for Dot11Status, so the
                        // concrete type to build is chosen here rather than by the reader; because
                        // this is a plain assignment, a second Status element replaces the first.
                        this.statusField = reader.ReadElementObject<Dot11Status>(() => new Dot11Status());
                        return true;
                    }
            }
            return false;
        }
    }
}
