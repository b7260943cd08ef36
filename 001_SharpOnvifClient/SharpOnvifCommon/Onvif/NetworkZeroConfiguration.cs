/*
 * Represents the zero-configuration addressing state of one network interface in the ONVIF schema
 * namespace: an interface token, an enabled flag, any number of address strings and an extension.
 * Instances appear on their own and also as Additional entries inside
 * NetworkZeroConfigurationExtension, which builds them through ReadElementObject. Writing follows
 * the schema order InterfaceToken, Enabled, Addresses…, Extension. Reading matches children by
 * local name and namespace, appends repeated Addresses and all attributes to arrays, and hands
 * those arrays to Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkZeroConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkZeroConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkZeroConfiguration : XmlContract
    {
        private string interfaceTokenField;
        private bool enabledField;
        /// <summary>
        /// Holds one string per Addresses element. The element name is plural, but each occurrence
        /// carries a single string.
        /// </summary>
        private string[] addressesField;
        private NetworkZeroConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string InterfaceToken
        {
            get { return this.interfaceTokenField; }
            set { this.interfaceTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement("Addresses", Order = 2)]
        public string[] Addresses
        {
            get { return this.addressesField; }
            set { this.addressesField = value; }
        }

        [XmlElement(Order = 3)]
        public NetworkZeroConfigurationExtension Extension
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

        protected override string XmlTypeName => "NetworkZeroConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The schema defines no named attribute for this type, so every attribute lands in
            // anyAttrField and the call always reports success.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // InterfaceToken is passed through as it stands. Enabled is a bool, so it is always
            // emitted, even as false when never set.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "InterfaceToken", this.interfaceTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            // A null Addresses array means no Addresses elements are written. Two entries produce
            // two sibling Addresses elements, in array order.
            if (this.addressesField != null)
            {
                foreach (string item in this.addressesField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Addresses", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkZeroConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "InterfaceToken":
                    // Matching the local name is not enough: an InterfaceToken from a different
                    // namespace breaks out of the switch and is treated as unknown.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.interfaceTokenField = reader.ReadElementText();
                    return true;
                case "Enabled":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Addresses":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Addresses element adds one string, so a reply listing three addresses
                    // builds a three-item array over three calls.
                    reader.Append(ref this.addressesField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkZeroConfigurationExtension());
                    return true;
            }
            // Unrecognised children are not kept here. The extension type, by contrast, stores
            // them in Any.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.addressesField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
