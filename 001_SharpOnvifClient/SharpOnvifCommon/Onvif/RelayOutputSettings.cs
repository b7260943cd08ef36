/*
 * Maps the ONVIF RelayOutputSettings type: relay mode, delay time and idle state as three child
 * elements. The two enums pass through EnumXml in both directions, while DelayTime stays the raw
 * element text with no parsing. All three are written on every call, since there are no Specified
 * flags. The type keeps no extension arrays, so ReadXmlElement returns false for names or
 * namespaces it does not match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelayOutputSettings in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RelayOutputSettings", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RelayOutputSettings : XmlContract
    {
        /// <summary>
        /// With no flag, an unset mode serializes as the enum default 0, which is Monostable. An
        /// unset idle state likewise goes out as closed.
        /// </summary>
        private RelayMode modeField;
        /// <summary>
        /// Held as the element text exactly as received or assigned; no conversion to a time value
        /// happens here.
        /// </summary>
        private string delayTimeField;
        private RelayIdleState idleStateField;

        [XmlElement(Order = 0)]
        public RelayMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public string DelayTime
        {
            get { return this.delayTimeField; }
            set { this.delayTimeField = value; }
        }

        [XmlElement(Order = 2)]
        public RelayIdleState IdleState
        {
            get { return this.idleStateField; }
            set { this.idleStateField = value; }
        }

        protected override string XmlTypeName => "RelayOutputSettings";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DelayTime", this.delayTimeField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IdleState", EnumXml.ToXml(this.idleStateField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A Mode in another namespace skips this line and ends in return false,
                    // keeping the previous mode.
                    this.modeField = EnumXml.ParseRelayMode(reader.ReadElementText());
                    return true;
                case "DelayTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.delayTimeField = reader.ReadElementText();
                    return true;
                case "IdleState":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.idleStateField = EnumXml.ParseRelayIdleState(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
