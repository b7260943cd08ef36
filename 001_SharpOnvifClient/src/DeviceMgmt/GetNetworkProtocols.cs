/*
 * Maps the device-service GetNetworkProtocols call. The request is empty. The response holds
 * NetworkProtocol entries carried as repeated NetworkProtocols elements in the device namespace.
 * Each element read is built by ReadElementObject and passed to reader.Append with the array by
 * reference. EndXmlRead then hands that field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Network_Protocols
    /// </summary>
    [XmlRoot("GetNetworkProtocols", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkProtocolsRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Network_ProtocolsResponse
    /// </summary>
    [XmlRoot("GetNetworkProtocolsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkProtocolsResponse : XmlContract
    {
        /// <summary>
        /// Null after the default constructor until it is assigned or filled by reading.
        /// </summary>
        private NetworkProtocol[] networkProtocolsField;

        [XmlElement("NetworkProtocols", Order = 0)]
        public NetworkProtocol[] NetworkProtocols
        {
            get { return networkProtocolsField; }
            set { networkProtocolsField = value; }
        }

        public GetNetworkProtocolsResponse() { }

        public GetNetworkProtocolsResponse(NetworkProtocol[] networkProtocols)
        {
            networkProtocolsField = networkProtocols;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array produces no output. An array of three writes three NetworkProtocols
            // elements in index order.
            if (networkProtocolsField != null)
                for (int i = 0; i < networkProtocolsField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NetworkProtocols",
                        networkProtocolsField[i], "http://www.onvif.org/ver10/schema", "NetworkProtocol");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A NetworkProtocols name in any other namespace, or any other name, returns false and
            // is not read here.
            if (reader.LocalName == "NetworkProtocols" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                reader.Append(ref networkProtocolsField, reader.ReadElementObject(() => new NetworkProtocol()));
            else
                return false;

            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref networkProtocolsField);
        }
    }
}
