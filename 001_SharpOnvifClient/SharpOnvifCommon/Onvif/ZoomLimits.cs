/*
 * Maps the ONVIF ZoomLimits type to and from XML: one optional Range child of type
 * Space1DDescription, plus any attributes the type does not name. The overrides give the element's
 * type name and namespace, write the attributes and the Range child, and take them back one by one
 * while a reply is read. Attributes gather in an array that grows during the read and is cut to
 * size at its end.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ZoomLimits in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ZoomLimits", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ZoomLimits : XmlContract
    {
        private Space1DDescription rangeField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Space1DDescription Range
        {
            get { return this.rangeField; }
            set { this.rangeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ZoomLimits";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute on the element is kept here, since ZoomLimits names none of its own;
            // the array keeps spare room until EndXmlRead trims it.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            // Returning true claims the attribute, so every one is stored rather than passed on.
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Range", this.rangeField, "http://www.onvif.org/ver10/schema", "Space1DDescription");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Range":
                    // A Range in another namespace is not this schema's child: the break leads to
                    // return false, leaving the element unclaimed.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rangeField = reader.ReadElementObject(() => new Space1DDescription());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Cuts the spare room Append left, so AnyAttr holds exactly the attributes read, or
            // stays null if there were none.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
