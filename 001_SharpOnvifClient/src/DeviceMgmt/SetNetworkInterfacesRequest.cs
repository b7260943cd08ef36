/*
 * Models the SetNetworkInterfaces request: the token of an interface and the configuration to
 * apply to it. WriteXmlContent emits InterfaceToken and then NetworkInterface, the latter written
 * as a schema NetworkInterfaceSetConfiguration. ReadXmlElement restores each one from elements in
 * the device namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkInterfaces", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkInterfacesRequest : XmlContract
    {
        /// <summary>
        /// Both fields start null with the parameterless constructor. They are written without a
        /// null check here, so how null is handled rests with the writer.
        /// </summary>
        private string interfaceTokenField;
        private NetworkInterfaceSetConfiguration networkInterfaceField;

        [XmlElement(Order = 0)]
        public string InterfaceToken
        {
            get { return this.interfaceTokenField; }
            set { this.interfaceTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public NetworkInterfaceSetConfiguration NetworkInterface
        {
            get { return this.networkInterfaceField; }
            set { this.networkInterfaceField = value; }
        }

        public SetNetworkInterfacesRequest()
        {
        }

        public SetNetworkInterfacesRequest(string interfaceToken, NetworkInterfaceSetConfiguration networkInterface)
        {
            this.interfaceTokenField = interfaceToken;
            this.networkInterfaceField = networkInterface;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "InterfaceToken",
                this.interfaceTokenField);
            // The configuration is passed as an XmlContract together with its schema namespace and
            // type name, while the element name stays in the device namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NetworkInterface",
                (XmlContract)this.networkInterfaceField, "http://www.onvif.org/ver10/schema",
                "NetworkInterfaceSetConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "InterfaceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                        break;
                    // A second matching element replaces the earlier value, since these fields
                    // hold single values rather than arrays.
                    this.interfaceTokenField = reader.ReadElementText();
                    return true;
                case "NetworkInterface":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // ReadElementObject takes a factory for the new instance and returns the
                        // object read from the element.
                        this.networkInterfaceField = reader.ReadElementObject(() => new NetworkInterfaceSetConfiguration());
                        return true;
                    }

                    break;
            }

            return false;
        }
    }
}
