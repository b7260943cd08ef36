/*
 * Maps the door control DoorTamper type to and from XML, using the same XmlContract overrides that
 * DoorState relies on to read its Tamper element. The type holds a free-text reason plus a tamper
 * state enum. Reason and State are written every time, in Order 0 and 1, followed by any extension
 * elements. Unknown elements and all attributes are kept in Any and AnyAttr.
 */
namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents door tamper.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorTamper : global::SharpOnvifCommon.Xml.XmlContract
    {
        /// <summary>
        /// Reason has no Specified flag, and it stays null when no Reason element is read.
        /// </summary>
        private string reasonField;
        /// <summary>
        /// State has no Specified flag either, so an instance whose State was never set writes the
        /// enum's zero value.
        /// </summary>
        private DoorTamperState stateField;
        private global::System.Xml.XmlElement[] anyField;
        private global::System.Xml.XmlAttribute[] anyAttrField;

        /// <summary>Gets or sets the reason.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }

        /// <summary>Gets or sets the state.</summary>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public DoorTamperState State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        /// <summary>Gets or sets additional elements.</summary>
        [System.Xml.Serialization.XmlAnyElement(Order = 2)]
        public global::System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        /// <summary>Gets or sets additional attributes.</summary>
        [System.Xml.Serialization.XmlAnyAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override string XmlTypeName => "DoorTamper";

        /// <inheritdoc />
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        /// <inheritdoc />
        protected override void WriteXmlAttributes(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Written whatever reasonField holds, with no null check in this method.
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Reason", this.reasonField);
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "State", EnumXml.ToXml(this.stateField));
            writer.WriteAny(this.anyField);
        }

        /// <inheritdoc />
        protected override bool ReadXmlAttribute(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Every attribute is accepted into anyAttrField, because none is matched by name.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // A match needs the doorcontrol namespace as well as the name. A Reason element
                // from another namespace ends up in Any.
                case "Reason" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.reasonField = reader.ReadElementText();
                    return true;
                case "State" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.stateField = EnumXml.ParseDoorTamperState(reader.ReadElementText());
                    return true;
            }
            // Unmatched elements are stored and the method returns true, so no child element is
            // left unclaimed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Passes both arrays filled by Append to the reader's Trim, by ref so it may replace
            // them.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

        #endregion
    }
}
