/*
 * Models a door fault as a reason text and a DoorFaultState, written as two child elements in the
 * door control namespace, followed by extension elements and extra attributes. Reading matches
 * Reason and State by both local name and namespace. Any other element, including one with either
 * name in another namespace, is kept in Any. Every attribute goes to AnyAttr, since the type names
 * none.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorFault in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    [XmlType("DoorFault", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorFault : XmlContract
    {
        private string reasonField;
        /// <summary>
        /// A value type with no Specified flag, so a fresh instance holds Unknown, the first enum
        /// member, and WriteXmlContent writes State every time.
        /// </summary>
        private DoorFaultState stateField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Reason
        {
            get { return this.reasonField; }
            set { this.reasonField = value; }
        }

        [XmlElement(Order = 1)]
        public DoorFaultState State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "DoorFault";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Reason", this.reasonField);
            // EnumXml.ToXml converts the enum to its element text, and ReadXmlElement uses
            // EnumXml.ParseDoorFaultState for the way back.
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "State", EnumXml.ToXml(this.stateField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Reason":
                    // The break leaves the switch rather than returning, so a Reason element from
                    // a different namespace falls through to the extension array.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl")
                    {
                        break;
                    }
                    this.reasonField = reader.ReadElementText();
                    return true;
                case "State":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/doorcontrol/wsdl")
                    {
                        break;
                    }
                    // The state is parsed from the element text before assignment, so a parsing
                    // failure leaves stateField unchanged.
                    this.stateField = EnumXml.ParseDoorFaultState(reader.ReadElementText());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
