/*
 * Maps the PTZNode extension element: extra child elements, an optional SupportedPresetTour
 * description, a further nested PTZNodeExtension2, and extra attributes. The extras are written
 * first, in line with their Order = 0 position, followed by SupportedPresetTour and Extension,
 * which are written as nested objects with their schema type names. When reading, only those two
 * names in the schema namespace are parsed into objects, and every other child goes into Any.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZNodeExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZNodeExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZNodeExtension : XmlContract
    {
        /// <summary>
        /// Null unless a SupportedPresetTour element was read or a caller assigned it; reading
        /// builds a fresh PTZPresetTourSupported through ReadElementObject.
        /// </summary>
        private PTZPresetTourSupported supportedPresetTourField;
        private PTZNodeExtension2 extensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZPresetTourSupported SupportedPresetTour
        {
            get { return this.supportedPresetTourField; }
            set { this.supportedPresetTourField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZNodeExtension2 Extension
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

        protected override string XmlTypeName => "PTZNodeExtension";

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
            // The extras are written ahead of the named children wherever they appeared in the
            // input; for example, an unknown element that came after Extension when read is
            // written before SupportedPresetTour.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SupportedPresetTour", this.supportedPresetTourField, "http://www.onvif.org/ver10/schema", "PTZPresetTourSupported");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZNodeExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SupportedPresetTour":
                    // A SupportedPresetTour or Extension in another namespace breaks out of the
                    // switch and is kept as an unknown element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.supportedPresetTourField = reader.ReadElementObject(() => new PTZPresetTourSupported());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZNodeExtension2());
                    return true;
            }
            // Returns true on this path too, so every child is accepted.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
