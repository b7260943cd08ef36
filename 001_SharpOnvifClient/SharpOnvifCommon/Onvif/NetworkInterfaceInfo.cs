/*
 * Reads and writes the basic ONVIF facts of a network interface: its name, its hardware address
 * and an optional MTU. Name and HwAddress are strings handed straight to the writer. MTU is
 * written only when MTUSpecified is set, and reading an MTU element sets that flag. Any other
 * child, or one of these names in a foreign namespace, makes ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterfaceInfo in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterfaceInfo", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceInfo : XmlContract
    {
        private string nameField;
        private string hwAddressField;
        /// <summary>
        /// An MTU of 0 is a storable value, so whether MTU is present depends only on
        /// mTUFieldSpecified and never on this number.
        /// </summary>
        private int mTUField;
        /// <summary>
        /// Paired with MTU. XmlIgnore keeps the flag itself out of the XML, and the XmlSerializer
        /// naming pattern for Specified ties MTUSpecified to MTU.
        /// </summary>
        private bool mTUFieldSpecified;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public string HwAddress
        {
            get { return this.hwAddressField; }
            set { this.hwAddressField = value; }
        }

        [XmlElement(Order = 2)]
        public int MTU
        {
            get { return this.mTUField; }
            set { this.mTUField = value; }
        }

        [XmlIgnore]
        public bool MTUSpecified
        {
            get { return this.mTUFieldSpecified; }
            set { this.mTUFieldSpecified = value; }
        }

        protected override string XmlTypeName => "NetworkInterfaceInfo";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "HwAddress", this.hwAddressField);
            // For example, setting MTU to 1500 without also setting MTUSpecified writes no MTU
            // element at all.
            if (this.mTUFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MTU", writer.ToXml(this.mTUField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "HwAddress":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.hwAddressField = reader.ReadElementText();
                    return true;
                case "MTU":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The value and the flag are set together, so an object read from XML writes
                    // its MTU back out. If ToInt32 throws, the flag keeps its previous state.
                    this.mTUField = reader.ToInt32(reader.ReadElementText());
                    this.mTUFieldSpecified = true;
                    return true;
            }
            return false;
        }
    }
}
