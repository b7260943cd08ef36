/*
 * Holds the SetHostnameFromDHCP response: a single RebootNeeded flag carried in a device-namespace
 * element. Unlike the empty responses, it has content, so it implements both WriteXmlContent and
 * ReadXmlElement.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetHostnameFromDHCPResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetHostnameFromDHCPResponse : XmlContract
    {
        /// <summary>
        /// Stays false when no RebootNeeded element in the device namespace is read, because it
        /// starts at the bool default.
        /// </summary>
        private bool rebootNeededField;

        [XmlElement(Order = 0)]
        public bool RebootNeeded
        {
            get { return rebootNeededField; }
            set { rebootNeededField = value; }
        }

        public SetHostnameFromDHCPResponse()
        {
        }

        public SetHostnameFromDHCPResponse(bool rebootNeeded)
        {
            this.rebootNeededField = rebootNeeded;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RebootNeeded", writer.ToXml(this.rebootNeededField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "RebootNeeded" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.rebootNeededField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            return false;
        }
    }
}
