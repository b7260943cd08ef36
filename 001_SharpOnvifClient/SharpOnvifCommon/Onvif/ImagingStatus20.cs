/*
 * Maps the ONVIF ImagingStatus20 element: an optional FocusStatus20 child, an optional
 * ImagingStatus20Extension child, and any attributes on the element itself. Attributes take a
 * separate path from children. ReadXmlAttribute appends every attribute it is given to AnyAttr and
 * WriteXmlAttributes writes them back, while ReadXmlElement and WriteXmlContent handle the two
 * typed children. EndXmlRead trims the attribute array once reading is done.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingStatus20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingStatus20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingStatus20 : XmlContract
    {
        private FocusStatus20 focusStatus20Field;
        private ImagingStatus20Extension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public FocusStatus20 FocusStatus20
        {
            get { return this.focusStatus20Field; }
            set { this.focusStatus20Field = value; }
        }

        [XmlElement(Order = 1)]
        public ImagingStatus20Extension Extension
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

        protected override string XmlTypeName => "ImagingStatus20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute, whatever its name or namespace, is collected and reported as
            // consumed, since there are no typed attributes to match first.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // FocusStatus20 is written before Extension to follow their Order values 0 and 1.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FocusStatus20", this.focusStatus20Field, "http://www.onvif.org/ver10/schema", "FocusStatus20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingStatus20Extension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FocusStatus20":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.focusStatus20Field = reader.ReadElementObject(() => new FocusStatus20());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingStatus20Extension());
                    return true;
            }
            // Children other than the two typed ones, or those in another namespace, are reported
            // as not consumed, since elements have no wildcard here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array needs trimming, because both element fields hold single
            // objects.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
