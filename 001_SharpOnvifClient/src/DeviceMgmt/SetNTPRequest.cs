/*
 * Carries the device-management SetNTP request as XML: a flag saying whether NTP servers come from
 * DHCP, plus a list of servers given by hand. WriteXmlContent emits FromDHCP first and then one
 * NTPManual element per array entry, each written as a schema NetworkHost. ReadXmlElement fills
 * the same two fields element by element, and EndXmlRead finishes the array once reading is done.
 */
using System;
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNTP", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNTPRequest : XmlContract
    {
        private bool fromDHCPField;
        private NetworkHost[] nTPManualField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement("NTPManual", Order = 1)]
        public NetworkHost[] NTPManual
        {
            get { return this.nTPManualField; }
            set { this.nTPManualField = value; }
        }

        public SetNTPRequest()
        {
        }

        public SetNTPRequest(bool fromDHCP, NetworkHost[] nTPManual)
        {
            this.fromDHCPField = fromDHCP;
            this.nTPManualField = nTPManual;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "FromDHCP",
                writer.ToXml(this.fromDHCPField));
            // A null list writes no NTPManual elements. An array of three hosts writes three
            // sibling NTPManual elements in array order.
            if (this.nTPManualField != null)
            {
                for (int index = 0; index < this.nTPManualField.Length; index++)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "NTPManual",
                        (XmlContract)this.nTPManualField[index], "http://www.onvif.org/ver10/schema", "NetworkHost");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FromDHCP":
                    // Only FromDHCP in the device namespace is taken. The same local name in
                    // another namespace breaks out of the switch, and the method returns false, so
                    // the element is not treated as recognized.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl")
                        break;
                    this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "NTPManual":
                    if (!(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
                    {
                        // Each NTPManual element grows the array by one host, so repeated elements
                        // add up rather than replace one another. EndXmlRead runs Trim on the
                        // array after the last one.
                        reader.Append(ref this.nTPManualField,
                            reader.ReadElementObject<NetworkHost>(() => new NetworkHost()));
                        return true;
                    }

                    break;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.nTPManualField);
        }
    }
}
