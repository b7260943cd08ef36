/*
 * Wraps the device-service AddIPAddressFilter call as a request message that carries one
 * IPAddressFilter and a response message with no fields, each built on XmlContract's write and
 * read hooks.
 */
namespace SharpOnvifClient.DeviceMgmt
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("AddIPAddressFilter", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class AddIPAddressFilterRequest : XmlContract
    {
        private IPAddressFilter iPAddressFilterField;

        [XmlElement(Order = 0)]
        public IPAddressFilter IPAddressFilter
        {
            get { return iPAddressFilterField; }
            set { iPAddressFilterField = value; }
        }
        
        public AddIPAddressFilterRequest()
        {
        }

        public AddIPAddressFilterRequest(IPAddressFilter iPAddressFilter)
        {
            iPAddressFilterField = iPAddressFilter;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is named in the device WSDL namespace, while its content is typed as
            // IPAddressFilter from the shared ONVIF schema namespace, so the two namespace
            // arguments differ.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "IPAddressFilter", iPAddressFilterField, "http://www.onvif.org/ver10/schema", "IPAddressFilter");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An element with this local name in any other namespace is not taken, and returning
            // false leaves it to the caller.
            if (reader.LocalName == "IPAddressFilter" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                iPAddressFilterField = reader.ReadElementObject(() => new IPAddressFilter());
                return true;
            }

            return false;
        }
    }

    [XmlRoot("AddIPAddressFilterResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class AddIPAddressFilterResponse : XmlContract
    {
        public AddIPAddressFilterResponse()
        {
        }

    }
}
