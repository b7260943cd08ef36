/*
 * Holds a Dot11 link's status report (SSID, BSSID, ciphers, signal strength and active
 * configuration alias) and reads and writes it by hand as XML in the ONVIF schema namespace.
 * WriteXmlContent emits children in the same sequence as the XmlElement Order values 0 through 6.
 * ReadXmlElement maps each child back by local name and namespace. The three enum fields have
 * companion Specified flags: a flag decides whether its element is written, and it is set when
 * that element is read, so optional values survive a round trip. Unrecognised elements and
 * attributes land in the Any and AnyAttr arrays, which EndXmlRead trims after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11Status in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11Status", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11Status : XmlContract
    {
        /// <summary>
        /// Raw SSID bytes. On the wire they travel as hex text, produced by ToHexString on write
        /// and turned back by FromHexString on read, not as a plain string.
        /// </summary>
        private byte[] sSIDField;
        private string bSSIDField;
        private Dot11Cipher pairCipherField;
        /// <summary>
        /// Presence flag for pairCipherField. An enum cannot be null, so false means absent, and
        /// the PairCipher element is left out however pairCipherField is set.
        /// </summary>
        private bool pairCipherFieldSpecified;
        private Dot11Cipher groupCipherField;
        private bool groupCipherFieldSpecified;
        private Dot11SignalStrength signalStrengthField;
        /// <summary>
        /// Example: SignalStrength = VeryGood with this flag false writes no SignalStrength
        /// element. Reading such an element sets the flag back to true.
        /// </summary>
        private bool signalStrengthFieldSpecified;
        private string activeConfigAliasField;
        private XmlElement[] anyField;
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

        [XmlElement(Order = 2)]
        public Dot11Cipher PairCipher
        {
            get { return this.pairCipherField; }
            set { this.pairCipherField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. It only governs whether PairCipher
        /// appears.
        /// </summary>
        [XmlIgnore]
        public bool PairCipherSpecified
        {
            get { return this.pairCipherFieldSpecified; }
            set { this.pairCipherFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public Dot11Cipher GroupCipher
        {
            get { return this.groupCipherField; }
            set { this.groupCipherField = value; }
        }

        [XmlIgnore]
        public bool GroupCipherSpecified
        {
            get { return this.groupCipherFieldSpecified; }
            set { this.groupCipherFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public Dot11SignalStrength SignalStrength
        {
            get { return this.signalStrengthField; }
            set { this.signalStrengthField = value; }
        }

        [XmlIgnore]
        public bool SignalStrengthSpecified
        {
            get { return this.signalStrengthFieldSpecified; }
            set { this.signalStrengthFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public string ActiveConfigAlias
        {
            get { return this.activeConfigAliasField; }
            set { this.activeConfigAliasField = value; }
        }

        /// <summary>
        /// Collects child elements this class does not name, and also named ones that arrive in
        /// another namespace; see ReadXmlElement.
        /// </summary>
        [XmlAnyElement(Order = 6)]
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

        protected override string XmlTypeName => "Dot11Status";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Every attribute kept in anyAttrField is written back out. No attribute is given a
            // meaning by this class.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Returns true for each attribute, so each one ends up appended to anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // SSID and BSSID are written unconditionally. SSID is converted to hex text first.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SSID", writer.ToHexString(this.sSIDField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "BSSID", this.bSSIDField);
            // The optional enum elements are emitted only when their Specified flag is true.
            // EnumXml.ToXml turns the enum value into text.
            if (this.pairCipherFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "PairCipher", EnumXml.ToXml(this.pairCipherField));
            }
            if (this.groupCipherFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "GroupCipher", EnumXml.ToXml(this.groupCipherField));
            }
            if (this.signalStrengthFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "SignalStrength", EnumXml.ToXml(this.signalStrengthField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ActiveConfigAlias", this.activeConfigAliasField);
            // Extension content goes last, after ActiveConfigAlias, matching Order 6.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Dispatches on local name first and checks the namespace second. A known name in a
            // foreign namespace breaks out of the switch and is kept as extension content, so it
            // is never read as a status field.
            switch (reader.LocalName)
            {
                case "SSID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reverses the hex encoding used in WriteXmlContent.
                    this.sSIDField = reader.FromHexString(reader.ReadElementText());
                    return true;
                case "BSSID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.bSSIDField = reader.ReadElementText();
                    return true;
                case "PairCipher":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pairCipherField = EnumXml.ParseDot11Cipher(reader.ReadElementText());
                    // Marks the value as present, so a later write emits it again.
                    this.pairCipherFieldSpecified = true;
                    return true;
                case "GroupCipher":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.groupCipherField = EnumXml.ParseDot11Cipher(reader.ReadElementText());
                    this.groupCipherFieldSpecified = true;
                    return true;
                case "SignalStrength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.signalStrengthField = EnumXml.ParseDot11SignalStrength(reader.ReadElementText());
                    this.signalStrengthFieldSpecified = true;
                    return true;
                case "ActiveConfigAlias":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.activeConfigAliasField = reader.ReadElementText();
                    return true;
            }
            // Fallback for every element not matched above. Because of it, this method always
            // returns true and never rejects a child.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both wildcard arrays are trimmed here, after all the Append calls have run, because
            // Append fills them one node per call.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
