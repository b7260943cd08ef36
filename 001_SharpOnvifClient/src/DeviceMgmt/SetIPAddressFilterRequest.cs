/*
 * Carries the SetIPAddressFilter request: a single IPAddressFilter object written as one
 * device-namespace element typed as the schema IPAddressFilter. On read, the object is rebuilt
 * through ReadElementObject.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetIPAddressFilter", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetIPAddressFilterRequest : XmlContract
    {
        private IPAddressFilter iPAddressFilterField;

        [XmlElement(Order = 0)]
        public IPAddressFilter IPAddressFilter
        {
            get { return iPAddressFilterField; }
            set { iPAddressFilterField = value; }
        }

        public SetIPAddressFilterRequest()
        {
        }

        public SetIPAddressFilterRequest(IPAddressFilter iPAddressFilter)
        {
            this.iPAddressFilterField = iPAddressFilter;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // No null check comes before this call, so the element is always passed to
            // WriteElement whatever the field holds.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "IPAddressFilter", this.iPAddressFilterField, "http://www.onvif.org/ver10/schema", "IPAddressFilter");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "IPAddressFilter" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The lambda gives ReadElementObject a new IPAddressFilter, and the returned
                // object replaces any earlier value in the field.
                this.iPAddressFilterField = reader.ReadElementObject(() => new IPAddressFilter());
                return true;
            }
            return false;
        }
    }
}
