/*
 * Maps a focus setting to and from XML in the ONVIF schema namespace: an auto-focus mode, optional
 * speed and limits, an extension, and a list-valued AFMode attribute. Each optional float is
 * paired with a Specified flag. Reading an element sets both the value and its flag, and writing
 * emits the element only when the flag is true. The AFMode attribute is split into a string array
 * on read and joined back on write. Any other attribute is kept raw in anyAttrField, which
 * EndXmlRead passes to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FocusConfiguration20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FocusConfiguration20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusConfiguration20 : XmlContract
    {
        private AutoFocusMode autoFocusModeField;
        private float defaultSpeedField;
        /// <summary>
        /// Must be true for DefaultSpeed to be written. Setting DefaultSpeed through its property
        /// does not change this flag.
        /// </summary>
        private bool defaultSpeedFieldSpecified;
        private float nearLimitField;
        private bool nearLimitFieldSpecified;
        private float farLimitField;
        private bool farLimitFieldSpecified;
        private FocusConfiguration20Extension extensionField;
        /// <summary>
        /// Read from an unqualified AFMode attribute through reader.SplitList, and written back
        /// through writer.JoinList.
        /// </summary>
        private string[] aFModeField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AutoFocusMode AutoFocusMode
        {
            get { return this.autoFocusModeField; }
            set { this.autoFocusModeField = value; }
        }

        [XmlElement(Order = 1)]
        public float DefaultSpeed
        {
            get { return this.defaultSpeedField; }
            set { this.defaultSpeedField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so the flag never appears as an element; its only job is to gate
        /// writing of DefaultSpeed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultSpeedSpecified
        {
            get { return this.defaultSpeedFieldSpecified; }
            set { this.defaultSpeedFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public float NearLimit
        {
            get { return this.nearLimitField; }
            set { this.nearLimitField = value; }
        }

        [XmlIgnore]
        public bool NearLimitSpecified
        {
            get { return this.nearLimitFieldSpecified; }
            set { this.nearLimitFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public float FarLimit
        {
            get { return this.farLimitField; }
            set { this.farLimitField = value; }
        }

        [XmlIgnore]
        public bool FarLimitSpecified
        {
            get { return this.farLimitFieldSpecified; }
            set { this.farLimitFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public FocusConfiguration20Extension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("AFMode")]
        public string[] AFMode
        {
            get { return this.aFModeField; }
            set { this.aFModeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "FocusConfiguration20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // AFMode is written with no namespace, matching the read side, which accepts AFMode
            // only when the attribute namespace is null or empty.
            writer.WriteAttributeString(null, "AFMode", writer.JoinList(this.aFModeField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched by name. A namespaced attribute called
            // AFMode goes to anyAttrField like any unknown attribute.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "AFMode":
                        this.aFModeField = reader.SplitList(reader.AttributeValue);
                        return true;
                }
            }
            // Reached for every attribute other than an unqualified AFMode. The method returns
            // true in all cases.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // AutoFocusMode has no flag and is written on every call.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoFocusMode", EnumXml.ToXml(this.autoFocusModeField));
            // Example: after reading DefaultSpeed 0.5, the flag is true and the element is written
            // back. For an instance built in code with DefaultSpeed = 0.5 but
            // DefaultSpeedSpecified left false, no DefaultSpeed element is written.
            if (this.defaultSpeedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "DefaultSpeed", writer.ToXml(this.defaultSpeedField));
            }
            if (this.nearLimitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "NearLimit", writer.ToXml(this.nearLimitField));
            }
            if (this.farLimitFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "FarLimit", writer.ToXml(this.farLimitField));
            }
            // Extension is handed to WriteElement unconditionally, with
            // FocusConfiguration20Extension as its type name.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "FocusConfiguration20Extension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AutoFocusMode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.autoFocusModeField = EnumXml.ParseAutoFocusMode(reader.ReadElementText());
                    return true;
                case "DefaultSpeed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defaultSpeedField = reader.ToSingle(reader.ReadElementText());
                    // Setting the flag here is what lets WriteXmlContent emit the value again
                    // after a round trip.
                    this.defaultSpeedFieldSpecified = true;
                    return true;
                case "NearLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nearLimitField = reader.ToSingle(reader.ReadElementText());
                    // Same pairing as DefaultSpeed: the value and its flag are set together so
                    // NearLimit is written back later.
                    this.nearLimitFieldSpecified = true;
                    return true;
                case "FarLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.farLimitField = reader.ToSingle(reader.ReadElementText());
                    this.farLimitFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new FocusConfiguration20Extension is built for each Extension element, so
                    // a second one replaces the first.
                    this.extensionField = reader.ReadElementObject(() => new FocusConfiguration20Extension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
