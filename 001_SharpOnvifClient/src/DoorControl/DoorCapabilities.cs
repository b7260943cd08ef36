/*
 * Carries the door capability flags as fourteen optional boolean attributes, each paired with a
 * Specified flag that decides whether it appears in the XML. Reading an attribute stores its value
 * and sets its flag. Writing emits an attribute only when its flag is set, so a capability the
 * device left out stays absent on a round trip instead of turning into false. Unrecognised
 * attributes and all child elements are kept in AnyAttr and Any and written after the named
 * attributes. The read methods pass those arrays to reader.Append, and EndXmlRead hands the same
 * fields to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorCapabilities in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    [XmlType("DoorCapabilities", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorCapabilities : XmlContract
    {
        /// <summary>
        /// Holds every child element, since the type names none; ReadXmlElement passes it to Append
        /// and WriteXmlContent writes it out.
        /// </summary>
        private XmlElement[] anyField;
        /// <summary>
        /// From here down, values and flags come in pairs. The bool alone cannot tell an absent
        /// attribute from a false one, so the matching Specified field records whether it is
        /// present.
        /// </summary>
        private bool accessField;
        /// <summary>
        /// Stays false on a new instance, so Access is not written until either ReadXmlAttribute
        /// sees the attribute or a caller sets AccessSpecified.
        /// </summary>
        private bool accessFieldSpecified;
        private bool accessTimingOverrideField;
        private bool accessTimingOverrideFieldSpecified;
        private bool lockField;
        private bool lockFieldSpecified;
        private bool unlockField;
        private bool unlockFieldSpecified;
        private bool blockField;
        private bool blockFieldSpecified;
        private bool doubleLockField;
        private bool doubleLockFieldSpecified;
        private bool lockDownField;
        private bool lockDownFieldSpecified;
        private bool lockOpenField;
        private bool lockOpenFieldSpecified;
        private bool doorMonitorField;
        private bool doorMonitorFieldSpecified;
        private bool lockMonitorField;
        private bool lockMonitorFieldSpecified;
        private bool doubleLockMonitorField;
        private bool doubleLockMonitorFieldSpecified;
        private bool alarmField;
        private bool alarmFieldSpecified;
        private bool tamperField;
        private bool tamperFieldSpecified;
        private bool faultField;
        /// <summary>
        /// Like the other flags, faultFieldSpecified defaults to false and is set by
        /// ReadXmlAttribute only when a Fault attribute without a namespace is read.
        /// </summary>
        private bool faultFieldSpecified;
        /// <summary>
        /// Collects attributes that are namespaced or not among the fourteen names; they are
        /// written after the named ones.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        /// <summary>
        /// Setting Access does not touch AccessSpecified; for example, Access = true alone writes
        /// nothing, and both must be set for the attribute to appear.
        /// </summary>
        [XmlAttribute("Access")]
        public bool Access
        {
            get { return this.accessField; }
            set { this.accessField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The name follows the XmlSerializer
        /// convention of a companion Specified property that says whether the value is present.
        /// </summary>
        [XmlIgnore]
        public bool AccessSpecified
        {
            get { return this.accessFieldSpecified; }
            set { this.accessFieldSpecified = value; }
        }

        [XmlAttribute("AccessTimingOverride")]
        public bool AccessTimingOverride
        {
            // Its flag, accessTimingOverrideFieldSpecified, is separate from AccessSpecified, so
            // each attribute is present or absent on its own.
            get { return this.accessTimingOverrideField; }
            set { this.accessTimingOverrideField = value; }
        }

        [XmlIgnore]
        public bool AccessTimingOverrideSpecified
        {
            get { return this.accessTimingOverrideFieldSpecified; }
            set { this.accessTimingOverrideFieldSpecified = value; }
        }

        [XmlAttribute("Lock")]
        public bool Lock
        {
            get { return this.lockField; }
            set { this.lockField = value; }
        }

        /// <summary>
        /// As with every flag here, clearing LockSpecified after a read suppresses the Lock
        /// attribute on the next write, even though lockField still holds the value read.
        /// </summary>
        [XmlIgnore]
        public bool LockSpecified
        {
            get { return this.lockFieldSpecified; }
            set { this.lockFieldSpecified = value; }
        }

        [XmlAttribute("Unlock")]
        public bool Unlock
        {
            get { return this.unlockField; }
            set { this.unlockField = value; }
        }

        [XmlIgnore]
        public bool UnlockSpecified
        {
            get { return this.unlockFieldSpecified; }
            set { this.unlockFieldSpecified = value; }
        }

        [XmlAttribute("Block")]
        public bool Block
        {
            get { return this.blockField; }
            set { this.blockField = value; }
        }

        [XmlIgnore]
        public bool BlockSpecified
        {
            get { return this.blockFieldSpecified; }
            set { this.blockFieldSpecified = value; }
        }

        [XmlAttribute("DoubleLock")]
        public bool DoubleLock
        {
            get { return this.doubleLockField; }
            set { this.doubleLockField = value; }
        }

        [XmlIgnore]
        public bool DoubleLockSpecified
        {
            get { return this.doubleLockFieldSpecified; }
            set { this.doubleLockFieldSpecified = value; }
        }

        [XmlAttribute("LockDown")]
        public bool LockDown
        {
            get { return this.lockDownField; }
            set { this.lockDownField = value; }
        }

        /// <summary>
        /// LockDown and LockOpen have independent flags, so either can be written without the
        /// other.
        /// </summary>
        [XmlIgnore]
        public bool LockDownSpecified
        {
            get { return this.lockDownFieldSpecified; }
            set { this.lockDownFieldSpecified = value; }
        }

        [XmlAttribute("LockOpen")]
        public bool LockOpen
        {
            get { return this.lockOpenField; }
            set { this.lockOpenField = value; }
        }

        [XmlIgnore]
        public bool LockOpenSpecified
        {
            get { return this.lockOpenFieldSpecified; }
            set { this.lockOpenFieldSpecified = value; }
        }

        [XmlAttribute("DoorMonitor")]
        public bool DoorMonitor
        {
            get { return this.doorMonitorField; }
            set { this.doorMonitorField = value; }
        }

        [XmlIgnore]
        public bool DoorMonitorSpecified
        {
            get { return this.doorMonitorFieldSpecified; }
            set { this.doorMonitorFieldSpecified = value; }
        }

        [XmlAttribute("LockMonitor")]
        public bool LockMonitor
        {
            get { return this.lockMonitorField; }
            set { this.lockMonitorField = value; }
        }

        [XmlIgnore]
        public bool LockMonitorSpecified
        {
            get { return this.lockMonitorFieldSpecified; }
            set { this.lockMonitorFieldSpecified = value; }
        }

        [XmlAttribute("DoubleLockMonitor")]
        public bool DoubleLockMonitor
        {
            get { return this.doubleLockMonitorField; }
            set { this.doubleLockMonitorField = value; }
        }

        [XmlIgnore]
        public bool DoubleLockMonitorSpecified
        {
            get { return this.doubleLockMonitorFieldSpecified; }
            set { this.doubleLockMonitorFieldSpecified = value; }
        }

        [XmlAttribute("Alarm")]
        public bool Alarm
        {
            get { return this.alarmField; }
            set { this.alarmField = value; }
        }

        [XmlIgnore]
        public bool AlarmSpecified
        {
            get { return this.alarmFieldSpecified; }
            set { this.alarmFieldSpecified = value; }
        }

        [XmlAttribute("Tamper")]
        public bool Tamper
        {
            get { return this.tamperField; }
            set { this.tamperField = value; }
        }

        [XmlIgnore]
        public bool TamperSpecified
        {
            get { return this.tamperFieldSpecified; }
            set { this.tamperFieldSpecified = value; }
        }

        /// <summary>
        /// Fault is the last named attribute; its position has no effect on reading, which matches
        /// by name.
        /// </summary>
        [XmlAttribute("Fault")]
        public bool Fault
        {
            get { return this.faultField; }
            set { this.faultField = value; }
        }

        [XmlIgnore]
        public bool FaultSpecified
        {
            get { return this.faultFieldSpecified; }
            set { this.faultFieldSpecified = value; }
        }

        /// <summary>
        /// Bound to XmlAnyAttribute so that, under the attribute-driven serializer, leftover
        /// attributes also collect here.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        /// <summary>
        /// Overrides the base members with the same name and namespace given in the XmlType
        /// attribute on the class.
        /// </summary>
        protected override string XmlTypeName => "DoorCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        /// <summary>
        /// Writes the named attributes in declaration order, each guarded by its flag, and then any
        /// extra attributes. For example, after reading Fault and Lock from a device in that order,
        /// only those two named attributes are written back, Lock first and Fault second.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Tests the flag, not the value, so a false capability that was specified is still
            // written.
            if (this.accessFieldSpecified)
            {
                // writer.ToXml turns the bool into its attribute text, the same helper used for
                // every flag below.
                writer.WriteAttributeString(null, "Access", writer.ToXml(this.accessField));
            }
            if (this.accessTimingOverrideFieldSpecified)
            {
                writer.WriteAttributeString(null, "AccessTimingOverride", writer.ToXml(this.accessTimingOverrideField));
            }
            if (this.lockFieldSpecified)
            {
                writer.WriteAttributeString(null, "Lock", writer.ToXml(this.lockField));
            }
            if (this.unlockFieldSpecified)
            {
                writer.WriteAttributeString(null, "Unlock", writer.ToXml(this.unlockField));
            }
            if (this.blockFieldSpecified)
            {
                writer.WriteAttributeString(null, "Block", writer.ToXml(this.blockField));
            }
            if (this.doubleLockFieldSpecified)
            {
                writer.WriteAttributeString(null, "DoubleLock", writer.ToXml(this.doubleLockField));
            }
            if (this.lockDownFieldSpecified)
            {
                writer.WriteAttributeString(null, "LockDown", writer.ToXml(this.lockDownField));
            }
            if (this.lockOpenFieldSpecified)
            {
                writer.WriteAttributeString(null, "LockOpen", writer.ToXml(this.lockOpenField));
            }
            if (this.doorMonitorFieldSpecified)
            {
                writer.WriteAttributeString(null, "DoorMonitor", writer.ToXml(this.doorMonitorField));
            }
            if (this.lockMonitorFieldSpecified)
            {
                writer.WriteAttributeString(null, "LockMonitor", writer.ToXml(this.lockMonitorField));
            }
            if (this.doubleLockMonitorFieldSpecified)
            {
                writer.WriteAttributeString(null, "DoubleLockMonitor", writer.ToXml(this.doubleLockMonitorField));
            }
            if (this.alarmFieldSpecified)
            {
                writer.WriteAttributeString(null, "Alarm", writer.ToXml(this.alarmField));
            }
            if (this.tamperFieldSpecified)
            {
                writer.WriteAttributeString(null, "Tamper", writer.ToXml(this.tamperField));
            }
            if (this.faultFieldSpecified)
            {
                writer.WriteAttributeString(null, "Fault", writer.ToXml(this.faultField));
            }
            // Extra attributes are written after all the named ones, whatever their position when
            // read.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Claims every attribute it is handed: the switch covers the fourteen names, and
        /// everything else falls through to anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Named cases only match attributes without a namespace, so a namespaced Access
            // attribute skips the switch and is kept as an extra attribute, leaving
            // AccessSpecified false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Access":
                        // reader.ToBoolean parses the text before anything is assigned, so if it
                        // throws, both the value and the flag keep their earlier state.
                        this.accessField = reader.ToBoolean(reader.AttributeValue);
                        // Marking the attribute as present is what makes WriteXmlAttributes emit
                        // it again.
                        this.accessFieldSpecified = true;
                        return true;
                    case "AccessTimingOverride":
                        this.accessTimingOverrideField = reader.ToBoolean(reader.AttributeValue);
                        this.accessTimingOverrideFieldSpecified = true;
                        return true;
                    case "Lock":
                        this.lockField = reader.ToBoolean(reader.AttributeValue);
                        this.lockFieldSpecified = true;
                        return true;
                    case "Unlock":
                        this.unlockField = reader.ToBoolean(reader.AttributeValue);
                        this.unlockFieldSpecified = true;
                        return true;
                    case "Block":
                        this.blockField = reader.ToBoolean(reader.AttributeValue);
                        this.blockFieldSpecified = true;
                        return true;
                    case "DoubleLock":
                        this.doubleLockField = reader.ToBoolean(reader.AttributeValue);
                        this.doubleLockFieldSpecified = true;
                        return true;
                    case "LockDown":
                        this.lockDownField = reader.ToBoolean(reader.AttributeValue);
                        this.lockDownFieldSpecified = true;
                        return true;
                    case "LockOpen":
                        this.lockOpenField = reader.ToBoolean(reader.AttributeValue);
                        this.lockOpenFieldSpecified = true;
                        return true;
                    case "DoorMonitor":
                        this.doorMonitorField = reader.ToBoolean(reader.AttributeValue);
                        this.doorMonitorFieldSpecified = true;
                        return true;
                    case "LockMonitor":
                        this.lockMonitorField = reader.ToBoolean(reader.AttributeValue);
                        this.lockMonitorFieldSpecified = true;
                        return true;
                    // DoubleLockMonitor is matched by its full name, so it never collides with the
                    // DoubleLock or LockMonitor cases.
                    case "DoubleLockMonitor":
                        this.doubleLockMonitorField = reader.ToBoolean(reader.AttributeValue);
                        this.doubleLockMonitorFieldSpecified = true;
                        return true;
                    case "Alarm":
                        this.alarmField = reader.ToBoolean(reader.AttributeValue);
                        this.alarmFieldSpecified = true;
                        return true;
                    case "Tamper":
                        this.tamperField = reader.ToBoolean(reader.AttributeValue);
                        this.tamperFieldSpecified = true;
                        return true;
                    case "Fault":
                        // A repeated attribute name would simply overwrite the earlier value, with
                        // the flag already true.
                        this.faultField = reader.ToBoolean(reader.AttributeValue);
                        this.faultFieldSpecified = true;
                        return true;
                }
            }
            // Reached for namespaced attributes and unknown local names alike; reader.Append
            // receives anyAttrField by reference, so it may replace the array.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Only the extension elements make up the content; the named capabilities are all
            // attributes.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is stored as extension content, and the method always returns
            // true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim receives, by reference, the same two fields that the read methods passed to
            // Append.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
