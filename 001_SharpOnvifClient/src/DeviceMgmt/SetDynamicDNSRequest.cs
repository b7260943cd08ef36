/*
 * Carries the SetDynamicDNS request: the dynamic DNS type, a host name and a time-to-live. The
 * type travels as enum text via EnumXml. Name and TTL are kept as strings and copied to and from
 * element text without parsing. WriteXmlContent emits Type, Name and TTL in the Order 0 to 2
 * sequence, and ReadXmlElement fills whichever of them appears, one element per call.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDynamicDNS", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDynamicDNSRequest : XmlContract
    {
        private DynamicDNSType typeField;
        private string nameField;
        /// <summary>
        /// Holds the raw xs:duration text, for example PT1H. Nothing here converts it to a
        /// TimeSpan, and malformed text is not rejected.
        /// </summary>
        private string tTLField;

        [XmlElement(Order = 0)]
        public DynamicDNSType Type
        {
            get { return typeField; }
            set { typeField = value; }
        }

        [XmlElement(Order = 1, DataType = "token")]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [XmlElement(Order = 2, DataType = "duration")]
        public string TTL
        {
            get { return tTLField; }
            set { tTLField = value; }
        }

        public SetDynamicDNSRequest()
        {
        }

        public SetDynamicDNSRequest(DynamicDNSType type, string name, string tTL)
        {
            this.typeField = type;
            this.nameField = name;
            this.tTLField = tTL;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Type", EnumXml.ToXml(this.typeField));
            // Name and TTL are written unconditionally, and a null string is handed to
            // WriteElementString as is.
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "TTL", this.tTLField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.typeField = EnumXml.ParseDynamicDNSType(reader.ReadElementText());
                    return true;
                case "Name" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.nameField = reader.ReadElementText();
                    return true;
                case "TTL" when reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl":
                    this.tTLField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
