/*
 * Maps the device-service GetNetworkInterfaces call. The request carries no content. The response
 * holds OnvifNetworkInterface entries, written and read as repeated NetworkInterfaces elements in
 * the device namespace. On reading, each matching element is built through ReadElementObject and
 * handed to reader.Append with the array field by reference. EndXmlRead then passes the same field
 * to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Network_Interfaces
    /// </summary>
    [XmlRoot("GetNetworkInterfaces", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkInterfacesRequest : XmlContract
    {
    }

    /// <summary>
    /// Get_Network_InterfacesResponse
    /// </summary>
    [XmlRoot("GetNetworkInterfacesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetNetworkInterfacesResponse : XmlContract
    {
        /// <summary>
        /// Backs NetworkInterfaces and is null after the default constructor until it is set or
        /// read.
        /// </summary>
        private OnvifNetworkInterface[] networkInterfacesField;

        [XmlElement("NetworkInterfaces", Order = 0)]
        public OnvifNetworkInterface[] NetworkInterfaces
        {
            get { return networkInterfacesField; }
            set { networkInterfacesField = value; }
        }

        public GetNetworkInterfacesResponse() { }

        public GetNetworkInterfacesResponse(OnvifNetworkInterface[] networkInterfaces)
        {
            networkInterfacesField = networkInterfaces;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes nothing. Otherwise one element is written per entry, in array
            // order, so an array of two writes two sibling NetworkInterfaces elements, each tagged
            // with the schema namespace and the NetworkInterface type name.
            if (networkInterfacesField != null)
                for (int i = 0; i < networkInterfacesField.Length; i++)
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NetworkInterfaces",
                        networkInterfacesField[i], "http://www.onvif.org/ver10/schema", "NetworkInterface");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The local name and the namespace must both match. Any other element makes this
            // method return false without reading it.
            if (reader.LocalName == "NetworkInterfaces" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
                reader.Append(ref networkInterfacesField, reader.ReadElementObject(() => new OnvifNetworkInterface()));
            else
                return false;

            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref networkInterfacesField);
        }
    }
}
