/*
 * Holds the SetNetworkInterfaces reply, a single RebootNeeded flag, and converts it to and from
 * XML in the device namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkInterfacesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkInterfacesResponse : XmlContract
    {
        /// <summary>
        /// Stays false when the element never appears in the XML being read, since only a matching
        /// element sets the field.
        /// </summary>
        private bool rebootNeededField;

        [XmlElement(Order = 0)]
        public bool RebootNeeded
        {
            get { return this.rebootNeededField; }
            set { this.rebootNeededField = value; }
        }

        public SetNetworkInterfacesResponse()
        {
        }

        public SetNetworkInterfacesResponse(bool rebootNeeded)
        {
            this.rebootNeededField = rebootNeeded;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RebootNeeded",
                writer.ToXml(this.rebootNeededField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match. Otherwise the method returns false
            // and the flag keeps its prior value.
            if (reader.LocalName == "RebootNeeded" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                this.rebootNeededField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }

            return false;
        }
    }
}
