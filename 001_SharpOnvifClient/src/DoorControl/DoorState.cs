/*
 * Maps the door control DoorState type to and from XML through the XmlContract overrides, with
 * XmlSerializer attributes on the public properties as well. Attributes are written and read one
 * at a time, child elements are written in the same sequence as their Order values and matched one
 * at a time on read, and EndXmlRead closes the read. Four enum states are optional and are carried
 * with a bool Specified flag. Tamper, Fault and DoorMode are written every time. Elements and
 * attributes the class does not recognize are kept in Any and AnyAttr so they can be written back
 * out.
 */
namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents a door state.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorState : global::SharpOnvifCommon.Xml.XmlContract
    {
        /// <summary>
        /// Each of the four enum fields below is paired with a Specified flag. An enum cannot be
        /// null, so the flag is what marks the value as present or absent.
        /// </summary>
        private DoorPhysicalState doorPhysicalStateField;
        private bool doorPhysicalStateFieldSpecified;
        private LockPhysicalState lockPhysicalStateField;
        private bool lockPhysicalStateFieldSpecified;
        private LockPhysicalState doubleLockPhysicalStateField;
        private bool doubleLockPhysicalStateFieldSpecified;
        private DoorAlarmState alarmField;
        private bool alarmFieldSpecified;
        /// <summary>
        /// Tamper and Fault are reference types with no Specified flag, and they stay null when
        /// their element never appears in a read.
        /// </summary>
        private DoorTamper tamperField;
        private DoorFault faultField;
        /// <summary>
        /// DoorMode has no Specified flag, so WriteXmlContent always writes it. A DoorState that
        /// was never given a mode writes the enum's zero value.
        /// </summary>
        private DoorMode doorModeField;
        /// <summary>
        /// Collects the child elements that ReadXmlElement does not match by both name and
        /// namespace.
        /// </summary>
        private global::System.Xml.XmlElement[] anyField;
        /// <summary>
        /// Collects every attribute read on the DoorState element, since ReadXmlAttribute
        /// recognizes none by name.
        /// </summary>
        private global::System.Xml.XmlAttribute[] anyAttrField;

        /// <summary>Gets or sets the door physical state.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public DoorPhysicalState DoorPhysicalState
        {
            get
            {
                return this.doorPhysicalStateField;
            }
            set
            {
                this.doorPhysicalStateField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing the flag as an element of its own. By that
        /// serializer's naming rule, a bool named DoorPhysicalStateSpecified decides whether
        /// DoorPhysicalState is written. Setting DoorPhysicalState alone leaves this flag false, so
        /// the value is dropped on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoorPhysicalStateSpecified
        {
            get
            {
                return this.doorPhysicalStateFieldSpecified;
            }
            set
            {
                this.doorPhysicalStateFieldSpecified = value;
            }
        }

        /// <summary>Gets or sets the lock physical state.</summary>
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public LockPhysicalState LockPhysicalState
        {
            get
            {
                return this.lockPhysicalStateField;
            }
            set
            {
                this.lockPhysicalStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockPhysicalStateSpecified
        {
            get
            {
                return this.lockPhysicalStateFieldSpecified;
            }
            set
            {
                this.lockPhysicalStateFieldSpecified = value;
            }
        }

        /// <summary>Gets or sets the double lock physical state.</summary>
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public LockPhysicalState DoubleLockPhysicalState
        {
            get
            {
                return this.doubleLockPhysicalStateField;
            }
            set
            {
                this.doubleLockPhysicalStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoubleLockPhysicalStateSpecified
        {
            get
            {
                return this.doubleLockPhysicalStateFieldSpecified;
            }
            set
            {
                this.doubleLockPhysicalStateFieldSpecified = value;
            }
        }

        /// <summary>Gets or sets the alarm state.</summary>
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public DoorAlarmState Alarm
        {
            get
            {
                return this.alarmField;
            }
            set
            {
                this.alarmField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlarmSpecified
        {
            get
            {
                return this.alarmFieldSpecified;
            }
            set
            {
                this.alarmFieldSpecified = value;
            }
        }

        /// <summary>Gets or sets the tampering.</summary>
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public DoorTamper Tamper
        {
            get
            {
                return this.tamperField;
            }
            set
            {
                this.tamperField = value;
            }
        }

        /// <summary>Gets or sets the fault.</summary>
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public DoorFault Fault
        {
            get
            {
                return this.faultField;
            }
            set
            {
                this.faultField = value;
            }
        }

        /// <summary>Gets or sets the mode.</summary>
        [System.Xml.Serialization.XmlElement(Order = 6)]
        public DoorMode DoorMode
        {
            get
            {
                return this.doorModeField;
            }
            set
            {
                this.doorModeField = value;
            }
        }

        /// <summary>Gets or sets additional elements.</summary>
        [System.Xml.Serialization.XmlAnyElement(Order = 7)]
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
        protected override string XmlTypeName => "DoorState";

        /// <inheritdoc />
        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        /// <inheritdoc />
        protected override void WriteXmlAttributes(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Every attribute comes from AnyAttr, because DoorState defines no attributes of its
            // own.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Example: a DoorState with DoorPhysicalState set but DoorPhysicalStateSpecified left
            // false writes no DoorPhysicalState element at all. Each of the four optional elements
            // is guarded this way and written in Order 0 to 3.
            if (this.doorPhysicalStateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorPhysicalState", EnumXml.ToXml(this.doorPhysicalStateField));
            }
            if (this.lockPhysicalStateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "LockPhysicalState", EnumXml.ToXml(this.lockPhysicalStateField));
            }
            if (this.doubleLockPhysicalStateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoubleLockPhysicalState", EnumXml.ToXml(this.doubleLockPhysicalStateField));
            }
            if (this.alarmFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Alarm", EnumXml.ToXml(this.alarmField));
            }
            // Tamper and Fault are written as nested objects with an explicit type name and
            // namespace, and this method makes no presence check before writing them.
            writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Tamper", this.tamperField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorTamper");
            writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Fault", this.faultField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorFault");
            // Written unconditionally, after Fault and before Any, to match Order 6.
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorMode", EnumXml.ToXml(this.doorModeField));
            // Extension elements go last, matching XmlAnyElement Order 7.
            writer.WriteAny(this.anyField);
        }

        /// <inheritdoc />
        protected override bool ReadXmlAttribute(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Every attribute is accepted and added to anyAttrField. The field is passed by ref so
            // the reader can replace the array.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Each case needs both the local name and the doorcontrol namespace. An element with a
            // known name in another namespace falls past the switch into Any.
            switch (reader.LocalName)
            {
                case "DoorPhysicalState" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // Reading sets the value and its Specified flag together, so an element that
                    // was read is also written back out.
                    this.doorPhysicalStateField = EnumXml.ParseDoorPhysicalState(reader.ReadElementText());
                    this.doorPhysicalStateFieldSpecified = true;
                    return true;
                case "LockPhysicalState" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.lockPhysicalStateField = EnumXml.ParseLockPhysicalState(reader.ReadElementText());
                    this.lockPhysicalStateFieldSpecified = true;
                    return true;
                case "DoubleLockPhysicalState" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // DoubleLockPhysicalState shares the LockPhysicalState enum and its parser.
                    this.doubleLockPhysicalStateField = EnumXml.ParseLockPhysicalState(reader.ReadElementText());
                    this.doubleLockPhysicalStateFieldSpecified = true;
                    return true;
                case "Alarm" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.alarmField = EnumXml.ParseDoorAlarmState(reader.ReadElementText());
                    this.alarmFieldSpecified = true;
                    return true;
                case "Tamper" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // The factory lambda gives the reader a new DoorTamper to fill from the nested
                    // element.
                    this.tamperField = reader.ReadElementObject(() => new DoorTamper());
                    return true;
                case "Fault" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    this.faultField = reader.ReadElementObject(() => new DoorFault());
                    return true;
                case "DoorMode" when (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"):
                    // There is no flag to set here, because DoorMode is always written.
                    this.doorModeField = EnumXml.ParseDoorMode(reader.ReadElementText());
                    return true;
            }
            // Any element not handled above is stored in anyField, and the method still returns
            // true, so every child element is claimed by DoorState.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <inheritdoc />
        protected override void EndXmlRead(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Closes the read by passing both arrays that Append filled to the reader's Trim, by
            // ref so it may replace them.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

        #endregion
    }
}
