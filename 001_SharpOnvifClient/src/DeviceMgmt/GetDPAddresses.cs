/*
 * Defines the empty request and the response that lists addresses as NetworkHost entries under the
 * repeated DPAddress element. Writing emits one element per entry in array order. Reading appends
 * each matching element through Append, and EndXmlRead calls Trim on the array once reading is
 * done.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetDPAddresses", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDPAddressesRequest : XmlContract
    {
        public GetDPAddressesRequest()
        {
        }
    }

    [XmlRoot("GetDPAddressesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetDPAddressesResponse : XmlContract
    {
        /// <summary>
        /// It is a field rather than an auto-property because Append and Trim take it by ref.
        /// </summary>
        private NetworkHost[] dPAddressField;

        [XmlElement("DPAddress", Order = 0)]
        public NetworkHost[] DPAddress
        {
            get { return this.dPAddressField; }
            set { this.dPAddressField = value; }
        }

        public GetDPAddressesResponse()
        {
        }

        public GetDPAddressesResponse(NetworkHost[] dPAddress)
        {
            this.DPAddress = dPAddress;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no DPAddress elements, and an empty array writes none either.
            if (this.DPAddress != null)
            {
                for (int i = 0; i < this.DPAddress.Length; i++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "DPAddress", this.DPAddress[i], "http://www.onvif.org/ver10/schema", "NetworkHost");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DPAddress" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // Each match adds one more NetworkHost, in document order.
                reader.Append(ref this.dPAddressField, reader.ReadElementObject<NetworkHost>(() => new NetworkHost()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.dPAddressField);
        }
    }
}
