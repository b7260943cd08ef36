/*
 * Builds and parses the SetNetworkDefaultGateway request, which lists IPv4 and IPv6 gateway
 * addresses as plain strings. Writing emits every IPv4Address element before any IPv6Address
 * element, matching the Order values on the properties. Reading appends each address to its array,
 * and EndXmlRead trims both arrays once all elements are in.
 */
using System;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkDefaultGateway", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkDefaultGatewayRequest : XmlContract
    {
        /// <summary>
        /// Either array may be null, and null and empty both write no elements for that address
        /// family.
        /// </summary>
        private string[] iPv4AddressField;
        private string[] iPv6AddressField;

        [XmlElement("IPv4Address", Order = 0, DataType = "token")]
        public string[] IPv4Address
        {
            get { return this.iPv4AddressField; }
            set { this.iPv4AddressField = value; }
        }

        [XmlElement("IPv6Address", Order = 1, DataType = "token")]
        public string[] IPv6Address
        {
            get { return this.iPv6AddressField; }
            set { this.iPv6AddressField = value; }
        }

        public SetNetworkDefaultGatewayRequest()
        {
        }

        public SetNetworkDefaultGatewayRequest(string[] iPv4Address, string[] iPv6Address)
        {
            this.iPv4AddressField = iPv4Address;
            this.iPv6AddressField = iPv6Address;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.iPv4AddressField != null)
            {
                for (int index = 0; index < this.iPv4AddressField.Length; index++)
                {
                    // Strings go out as given, with no format check here. Two IPv4 entries give
                    // two IPv4Address elements.
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "IPv4Address",
                        this.iPv4AddressField[index]);
                }
            }

            if (this.iPv6AddressField != null)
            {
                for (int index = 0; index < this.iPv6AddressField.Length; index++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "IPv6Address",
                        this.iPv6AddressField[index]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IPv4Address":
                    // An IPv4Address outside the device namespace is not matched, and the method
                    // returns false.
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // Each match adds one string to the array, so repeated elements add up.
                        reader.Append(ref this.iPv4AddressField, reader.ReadElementText());
                        return true;
                    }

                    break;
                case "IPv6Address":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        reader.Append(ref this.iPv6AddressField, reader.ReadElementText());
                        return true;
                    }

                    break;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to both arrays only after the last element, because Append is used
            // while reading.
            reader.Trim(ref this.iPv4AddressField);
            reader.Trim(ref this.iPv6AddressField);
        }
    }
}
