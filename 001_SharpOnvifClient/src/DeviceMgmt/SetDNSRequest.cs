/*
 * Carries the SetDNS request: a FromDHCP flag, a list of search domains and a list of manually set
 * DNS server addresses. WriteXmlContent always emits FromDHCP, then one SearchDomain element per
 * string and one DNSManual element per address, following the XmlElement Order values 0, 1 and 2.
 * ReadXmlElement accepts these elements in any order, one per call, adding the repeated ones
 * through Append. EndXmlRead hands both arrays to Trim when reading ends.
 */
using System.Linq;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDNS", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDNSRequest : XmlContract
    {
        private bool fromDHCPField;
        private string[] searchDomainField;
        private OnvifIPAddress[] dNSManualField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return fromDHCPField; }
            set { fromDHCPField = value; }
        }

        [XmlElement("SearchDomain", Order = 1, DataType = "token")]
        public string[] SearchDomain
        {
            get { return searchDomainField; }
            set { searchDomainField = value; }
        }

        [XmlElement("DNSManual", Order = 2)]
        public OnvifIPAddress[] DNSManual
        {
            get { return dNSManualField; }
            set { dNSManualField = value; }
        }

        public SetDNSRequest()
        {
        }

        /// <summary>
        /// Stores the arrays by reference without copying them, so later changes to the caller's
        /// arrays show up in what is written.
        /// </summary>
        public SetDNSRequest(bool fromDHCP, string[] searchDomain, OnvifIPAddress[] dNSManual)
        {
            this.fromDHCPField = fromDHCP;
            this.searchDomainField = searchDomain;
            this.dNSManualField = dNSManual;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "FromDHCP", writer.ToXml(this.fromDHCPField));
            // Example: two search domains and a null DNSManual produce FromDHCP, two SearchDomain
            // elements, and nothing for DNSManual.
            if (this.searchDomainField != null)
            {
                for (int _ctr = 0; _ctr < this.searchDomainField.Length; _ctr++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "SearchDomain", this.searchDomainField[_ctr]);
                }
            }
            if (this.dNSManualField != null)
            {
                for (int _ctr = 0; _ctr < this.dNSManualField.Length; _ctr++)
                {
                    // The trailing arguments name the schema type IPAddress in the schema
                    // namespace, not the C# class name OnvifIPAddress.
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "DNSManual", this.dNSManualField[_ctr], "http://www.onvif.org/ver10/schema", "IPAddress");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FromDHCP" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SearchDomain" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    // Search domains are plain text, so each element's text is appended directly
                    // instead of being built into an object.
                    reader.Append(ref this.searchDomainField, reader.ReadElementText());
                    return true;
                case "DNSManual" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    reader.Append(ref this.dNSManualField, reader.ReadElementObject(() => new OnvifIPAddress()));
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.searchDomainField);
            reader.Trim(ref this.dNSManualField);
        }
    }
}
