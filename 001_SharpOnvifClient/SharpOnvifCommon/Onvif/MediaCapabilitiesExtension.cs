/*
 * Maps MediaCapabilitiesExtension to and from XML. It wraps one optional ProfileCapabilities
 * object plus open-ended extra elements and attributes. WriteXmlContent emits ProfileCapabilities
 * and then Any, following the Order values. ReadXmlElement fills ProfileCapabilities only for a
 * matching name in the ONVIF schema namespace and sends every other child to Any. All attributes
 * land in AnyAttr, and both arrays are trimmed in EndXmlRead after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MediaCapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MediaCapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaCapabilitiesExtension : XmlContract
    {
        private ProfileCapabilities profileCapabilitiesField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ProfileCapabilities ProfileCapabilities
        {
            get { return this.profileCapabilitiesField; }
            set { this.profileCapabilitiesField = value; }
        }

        [XmlAnyElement(Order = 1)]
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

        protected override string XmlTypeName => "MediaCapabilitiesExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attributes are declared, so each one read is appended to AnyAttr and the method
            // returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ProfileCapabilities", this.profileCapabilitiesField, "http://www.onvif.org/ver10/schema", "ProfileCapabilities");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileCapabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second ProfileCapabilities element replaces the first, so only the last
                    // one read is kept.
                    this.profileCapabilitiesField = reader.ReadElementObject(() => new ProfileCapabilities());
                    return true;
            }
            // This also receives a ProfileCapabilities element from another namespace, which the
            // break above redirects here.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after the last Append, so each array is trimmed only once.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
