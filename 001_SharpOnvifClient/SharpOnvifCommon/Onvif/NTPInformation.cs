/*
 * Maps the NTPInformation schema type: whether NTP servers come from DHCP, two repeatable lists of
 * NetworkHost entries, and an optional extension object. Writing emits FromDHCP, then one element
 * per host in each list, then Extension. Reading matches named children by local name and
 * namespace and grows the host arrays one element at a time with reader.Append. This class has no
 * Any element array, so unmatched children are reported back as unhandled. After reading,
 * EndXmlRead calls Trim on both host arrays and the attribute array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NTPInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NTPInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NTPInformation : XmlContract
    {
        private bool fromDHCPField;
        /// <summary>
        /// The two arrays are kept separate, so hosts learned from DHCP stay distinct from manual
        /// hosts. Each is serialized as repeated sibling elements with no wrapper element.
        /// </summary>
        private NetworkHost[] nTPFromDHCPField;
        private NetworkHost[] nTPManualField;
        private NTPInformationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement("NTPFromDHCP", Order = 1)]
        public NetworkHost[] NTPFromDHCP
        {
            get { return this.nTPFromDHCPField; }
            set { this.nTPFromDHCPField = value; }
        }

        [XmlElement("NTPManual", Order = 2)]
        public NetworkHost[] NTPManual
        {
            get { return this.nTPManualField; }
            set { this.nTPManualField = value; }
        }

        [XmlElement(Order = 3)]
        public NTPInformationExtension Extension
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

        protected override string XmlTypeName => "NTPInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // FromDHCP has no Specified flag, so it is written every time, false included.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FromDHCP", writer.ToXml(this.fromDHCPField));
            // A null array writes nothing, while an array of three hosts writes three NTPFromDHCP
            // elements in array order.
            if (this.nTPFromDHCPField != null)
            {
                foreach (NetworkHost item in this.nTPFromDHCPField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "NTPFromDHCP", item, "http://www.onvif.org/ver10/schema", "NetworkHost");
                }
            }
            if (this.nTPManualField != null)
            {
                foreach (NetworkHost item in this.nTPManualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "NTPManual", item, "http://www.onvif.org/ver10/schema", "NetworkHost");
                }
            }
            // Extension comes last, after both host lists, matching Order 3.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NTPInformationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "NTPFromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each NTPFromDHCP element adds one host, so two such elements give an array
                    // of length two after reading.
                    reader.Append(ref this.nTPFromDHCPField, reader.ReadElementObject(() => new NetworkHost()));
                    return true;
                case "NTPManual":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.nTPManualField, reader.ReadElementObject(() => new NetworkHost()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Extension element replaces the earlier one.
                    this.extensionField = reader.ReadElementObject(() => new NTPInformationExtension());
                    return true;
            }
            // With no Any array to hold them, unmatched or wrong-namespace elements get false,
            // which leaves their handling to the caller.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the arrays that Append grew; Extension is a single object and needs no
            // step here.
            reader.Trim(ref this.nTPFromDHCPField);
            reader.Trim(ref this.nTPManualField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
