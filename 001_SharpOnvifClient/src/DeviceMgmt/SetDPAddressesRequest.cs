/*
 * Carries the SetDPAddresses request: a list of NetworkHost entries written as repeated DPAddress
 * elements in the device namespace. On read, each matching element is built as a new NetworkHost
 * by ReadElementObject and passed to Append. EndXmlRead passes the array to Trim when reading
 * ends.
 */
using System.Linq;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDPAddresses", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDPAddressesRequest : XmlContract
    {
        private NetworkHost[] dPAddressField;

        [XmlElement("DPAddress", Order = 0)]
        public NetworkHost[] DPAddress
        {
            get { return dPAddressField; }
            set { dPAddressField = value; }
        }

        public SetDPAddressesRequest()
        {
        }

        public SetDPAddressesRequest(NetworkHost[] dPAddress)
        {
            this.dPAddressField = dPAddress;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an empty array both write no DPAddress element, so either one sends
            // no addresses.
            if (this.dPAddressField != null)
            {
                for (int _ctr = 0; _ctr < this.dPAddressField.Length; _ctr++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "DPAddress", this.dPAddressField[_ctr], "http://www.onvif.org/ver10/schema", "NetworkHost");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "DPAddress" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                reader.Append(ref this.dPAddressField, reader.ReadElementObject(() => new NetworkHost()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs with the Append call in ReadXmlElement, and both must name the same field.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.dPAddressField);
        }
    }
}
