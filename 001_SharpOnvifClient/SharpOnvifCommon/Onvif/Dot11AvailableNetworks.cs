/*
 * Models a Dot11AvailableNetworks entry of the onvif ver10 schema. It carries a hex-encoded SSID,
 * a BSSID string, repeated suite and cipher lists, an optional signal strength, an extension
 * object and open attributes. WriteXmlContent emits the children in the same sequence as their
 * XmlElement Order values. ReadXmlElement fills one field per recognized child and appends
 * repeated children to arrays, which EndXmlRead then trims. A child with an unknown name or a
 * foreign namespace makes ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11AvailableNetworks in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11AvailableNetworks", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11AvailableNetworks : XmlContract
    {
        /// <summary>
        /// Raw SSID bytes; they travel as hex text through ToHexString and FromHexString, two
        /// digits per byte.
        /// </summary>
        private byte[] sSIDField;
        private string bSSIDField;
        /// <summary>
        /// These three arrays start null; each matching element read adds one item through Append,
        /// and EndXmlRead trims all three.
        /// </summary>
        private Dot11AuthAndMangementSuite[] authAndMangementSuiteField;
        private Dot11Cipher[] pairCipherField;
        private Dot11Cipher[] groupCipherField;
        private Dot11SignalStrength signalStrengthField;
        /// <summary>
        /// Set when a SignalStrength element is read. WriteXmlContent emits SignalStrength only
        /// while this is true, because the enum field alone cannot tell a missing value from its
        /// default.
        /// </summary>
        private bool signalStrengthFieldSpecified;
        private Dot11AvailableNetworksExtension extensionField;
        /// <summary>
        /// Filled by ReadXmlAttribute and handed to WriteAnyAttributes when writing.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public byte[] SSID
        {
            get { return this.sSIDField; }
            set { this.sSIDField = value; }
        }

        [XmlElement(Order = 1)]
        public string BSSID
        {
            get { return this.bSSIDField; }
            set { this.bSSIDField = value; }
        }

        [XmlElement("AuthAndMangementSuite", Order = 2)]
        public Dot11AuthAndMangementSuite[] AuthAndMangementSuite
        {
            get { return this.authAndMangementSuiteField; }
            set { this.authAndMangementSuiteField = value; }
        }

        [XmlElement("PairCipher", Order = 3)]
        public Dot11Cipher[] PairCipher
        {
            get { return this.pairCipherField; }
            set { this.pairCipherField = value; }
        }

        [XmlElement("GroupCipher", Order = 4)]
        public Dot11Cipher[] GroupCipher
        {
            get { return this.groupCipherField; }
            set { this.groupCipherField = value; }
        }

        [XmlElement(Order = 5)]
        public Dot11SignalStrength SignalStrength
        {
            get { return this.signalStrengthField; }
            set { this.signalStrengthField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself from appearing as an element; its only job is to gate
        /// SignalStrength.
        /// </summary>
        [XmlIgnore]
        public bool SignalStrengthSpecified
        {
            get { return this.signalStrengthFieldSpecified; }
            set { this.signalStrengthFieldSpecified = value; }
        }

        [XmlElement(Order = 6)]
        public Dot11AvailableNetworksExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Dot11AvailableNetworks";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Accepts every attribute by appending it to anyAttrField, so this always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Children are emitted in Order sequence 0 through 6, and a new element must be placed
        /// here at its matching position.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SSID", writer.ToHexString(this.sSIDField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "BSSID", this.bSSIDField);
            // A null array writes nothing. Each item of a non-null array becomes its own element,
            // so two suites yield two sibling AuthAndMangementSuite elements.
            if (this.authAndMangementSuiteField != null)
            {
                foreach (Dot11AuthAndMangementSuite item in this.authAndMangementSuiteField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "AuthAndMangementSuite", EnumXml.ToXml(item));
                }
            }
            if (this.pairCipherField != null)
            {
                foreach (Dot11Cipher item in this.pairCipherField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "PairCipher", EnumXml.ToXml(item));
                }
            }
            if (this.groupCipherField != null)
            {
                foreach (Dot11Cipher item in this.groupCipherField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "GroupCipher", EnumXml.ToXml(item));
                }
            }
            if (this.signalStrengthFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "SignalStrength", EnumXml.ToXml(this.signalStrengthField));
            }
            // Written as a nested object whose schema type is Dot11AvailableNetworksExtension in
            // the same namespace.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "Dot11AvailableNetworksExtension");
        }

        /// <summary>
        /// Dispatches on the local name, and each case checks the namespace first. On a mismatch
        /// the case breaks out of the switch, and the element ends at return false just like an
        /// unknown name.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SSID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sSIDField = reader.FromHexString(reader.ReadElementText());
                    return true;
                case "BSSID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.bSSIDField = reader.ReadElementText();
                    return true;
                case "AuthAndMangementSuite":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each call adds one parsed value, so three AuthAndMangementSuite children
                    // leave a three-item array.
                    reader.Append(ref this.authAndMangementSuiteField, EnumXml.ParseDot11AuthAndMangementSuite(reader.ReadElementText()));
                    return true;
                case "PairCipher":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.pairCipherField, EnumXml.ParseDot11Cipher(reader.ReadElementText()));
                    return true;
                case "GroupCipher":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.groupCipherField, EnumXml.ParseDot11Cipher(reader.ReadElementText()));
                    return true;
                case "SignalStrength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The value and its Specified flag are set together, so a value that was read
                    // is emitted again on the next write.
                    this.signalStrengthField = EnumXml.ParseDot11SignalStrength(reader.ReadElementText());
                    this.signalStrengthFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda supplies a fresh Dot11AvailableNetworksExtension for
                    // ReadElementObject.
                    this.extensionField = reader.ReadElementObject(() => new Dot11AvailableNetworksExtension());
                    return true;
            }
            // This type has no Any element array, so unmatched children are not stored here.
            return false;
        }

        /// <summary>
        /// Trims every array that Append filled during reading; an array added later must also be
        /// trimmed here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.authAndMangementSuiteField);
            reader.Trim(ref this.pairCipherField);
            reader.Trim(ref this.groupCipherField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
