/*
 * Encodes the SetNetworkProtocols request, a list of protocol entries, each written as a schema
 * NetworkProtocol under a NetworkProtocols element. Writing and reading mirror each other: writing
 * emits one element per array entry, reading appends one entry per matching element, and
 * EndXmlRead trims the array after reading.
 */
using System;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkProtocols", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkProtocolsRequest : XmlContract
    {
        private NetworkProtocol[] networkProtocolsField;

        [XmlElement("NetworkProtocols", Order = 0)]
        public NetworkProtocol[] NetworkProtocols
        {
            get { return this.networkProtocolsField; }
            set { this.networkProtocolsField = value; }
        }

        public SetNetworkProtocolsRequest()
        {
        }

        public SetNetworkProtocolsRequest(NetworkProtocol[] networkProtocols)
        {
            this.networkProtocolsField = networkProtocols;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing at all. There is no wrapper element, so two protocols
            // become two sibling NetworkProtocols elements.
            if (this.networkProtocolsField != null)
            {
                for (int index = 0; index < this.networkProtocolsField.Length; index++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NetworkProtocols",
                        (XmlContract)this.networkProtocolsField[index], "http://www.onvif.org/ver10/schema",
                        "NetworkProtocol");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "NetworkProtocols" &&
                !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                // Each matching element adds one NetworkProtocol built by the factory, so the
                // array grows by one per element.
                reader.Append(ref this.networkProtocolsField,
                    reader.ReadElementObject<NetworkProtocol>(() => new NetworkProtocol()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once after reading, on the array built up by Append.
            reader.Trim(ref this.networkProtocolsField);
        }
    }
}
