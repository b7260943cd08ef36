/*
 * Carries the SetHostname request: one Name string copied verbatim to and from a device-namespace
 * element.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetHostname", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetHostnameRequest : XmlContract
    {
        private string nameField;

        /// <summary>
        /// Although the element is marked as an XML token, the string is not trimmed or checked
        /// here and is written exactly as set.
        /// </summary>
        [XmlElement(Order = 0, DataType = "token")]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        public SetHostnameRequest()
        {
        }

        public SetHostnameRequest(string name)
        {
            this.nameField = name;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Name", this.nameField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Name" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // A repeated Name element overwrites the previous value, so the last one read
                // wins.
                this.nameField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
