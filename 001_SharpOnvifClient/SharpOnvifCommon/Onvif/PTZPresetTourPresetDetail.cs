/*
 * Maps a tour spot's preset detail between objects and XML through the XmlContract read and write
 * hooks. Writing emits the collected extra attributes, then child elements in the fixed order
 * PresetToken, Home, PTZPosition and TypeExtension, and finally the stored unknown elements.
 * Reading dispatches each child by local name and namespace, and anything it does not recognise
 * goes into the Any array. Home is paired with a HomeSpecified flag, so assigning the bool alone
 * never reaches the output. After a read, EndXmlRead trims both arrays that Append grew.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourPresetDetail in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourPresetDetail", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourPresetDetail : XmlContract
    {
        private string presetTokenField;
        private bool homeField;
        /// <summary>
        /// Gate for Home on write; reading a Home element sets it to true, and otherwise it stays
        /// false until a caller sets it.
        /// </summary>
        private bool homeFieldSpecified;
        private PTZVector pTZPositionField;
        private PTZPresetTourTypeExtension typeExtensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string PresetToken
        {
            get { return this.presetTokenField; }
            set { this.presetTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Home
        {
            get { return this.homeField; }
            set { this.homeField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; XmlSerializer's Specified naming
        /// convention pairs it with Home.
        /// </summary>
        [XmlIgnore]
        public bool HomeSpecified
        {
            get { return this.homeFieldSpecified; }
            set { this.homeFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public PTZVector PTZPosition
        {
            get { return this.pTZPositionField; }
            set { this.pTZPositionField = value; }
        }

        [XmlElement(Order = 3)]
        public PTZPresetTourTypeExtension TypeExtension
        {
            get { return this.typeExtensionField; }
            set { this.typeExtensionField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "PTZPresetTourPresetDetail";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute, whatever its name or namespace, is appended to anyAttrField, so no
            // attribute is left unhandled by this hook.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "PresetToken", this.presetTokenField);
            // Example: Home = true with HomeSpecified left false writes no Home element at all.
            if (this.homeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Home", writer.ToXml(this.homeField));
            }
            // Each nested object is written with its schema type name passed alongside the element
            // name.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZPosition", this.pTZPositionField, "http://www.onvif.org/ver10/schema", "PTZVector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TypeExtension", this.typeExtensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourTypeExtension");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PresetToken":
                    // A PresetToken in another namespace breaks out of the switch and lands in the
                    // Any array below, not in presetTokenField.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated PresetToken overwrites the earlier value, so only the last one is
                    // kept.
                    this.presetTokenField = reader.ReadElementText();
                    return true;
                case "Home":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.homeField = reader.ToBoolean(reader.ReadElementText());
                    this.homeFieldSpecified = true;
                    return true;
                case "PTZPosition":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZPositionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
                case "TypeExtension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.typeExtensionField = reader.ReadElementObject(() => new PTZPresetTourTypeExtension());
                    return true;
            }
            // Fallback for unknown names and wrong namespaces: the element is kept whole in
            // anyField and written back after TypeExtension. Unrecognised content therefore
            // round-trips, but an element read between known ones is written at the end.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once reading is over, on both arrays that Append may have grown.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
