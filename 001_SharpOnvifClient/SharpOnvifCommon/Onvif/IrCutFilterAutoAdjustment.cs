/*
 * Maps the ONVIF IrCutFilterAutoAdjustment element: a BoundaryType string, an optional
 * BoundaryOffset float, a ResponseTime string, an optional IrCutFilterAutoAdjustmentExtension
 * child, and any attributes on the element. ReadXmlElement matches elements by local name and
 * namespace, and they are written in Order 0 to 3. All attributes go into AnyAttr through
 * ReadXmlAttribute and back out through WriteXmlAttributes. BoundaryOffset is paired with a
 * Specified flag so that an absent value can be told apart from 0.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IrCutFilterAutoAdjustment in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IrCutFilterAutoAdjustment", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IrCutFilterAutoAdjustment : XmlContract
    {
        private string boundaryTypeField;
        /// <summary>
        /// A float cannot be null, so boundaryOffsetFieldSpecified records whether BoundaryOffset
        /// holds a real value. The two must be kept in step.
        /// </summary>
        private float boundaryOffsetField;
        private bool boundaryOffsetFieldSpecified;
        private string responseTimeField;
        private IrCutFilterAutoAdjustmentExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string BoundaryType
        {
            get { return this.boundaryTypeField; }
            set { this.boundaryTypeField = value; }
        }

        [XmlElement(Order = 1)]
        public float BoundaryOffset
        {
            get { return this.boundaryOffsetField; }
            set { this.boundaryOffsetField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself from being treated as a serialized member.
        /// </summary>
        [XmlIgnore]
        public bool BoundaryOffsetSpecified
        {
            get { return this.boundaryOffsetFieldSpecified; }
            set { this.boundaryOffsetFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public string ResponseTime
        {
            get { return this.responseTimeField; }
            set { this.responseTimeField = value; }
        }

        [XmlElement(Order = 3)]
        public IrCutFilterAutoAdjustmentExtension Extension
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

        protected override string XmlTypeName => "IrCutFilterAutoAdjustment";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended and claimed, since no attributes are typed.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "BoundaryType", this.boundaryTypeField);
            // Setting BoundaryOffset alone does not write it. BoundaryOffsetSpecified must also be
            // true, otherwise the element is skipped, even for a value such as 1.5.
            if (this.boundaryOffsetFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "BoundaryOffset", writer.ToXml(this.boundaryOffsetField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ResponseTime", this.responseTimeField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustmentExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "BoundaryType":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.boundaryTypeField = reader.ReadElementText();
                    return true;
                case "BoundaryOffset":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading sets the flag alongside the value. A BoundaryOffset element with
                    // text 0.5 yields 0.5 with Specified true, so a later write reproduces the
                    // element.
                    this.boundaryOffsetField = reader.ToSingle(reader.ReadElementText());
                    this.boundaryOffsetFieldSpecified = true;
                    return true;
                case "ResponseTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ResponseTime is stored as the raw element text with no parsing, and is
                    // written back the same way.
                    this.responseTimeField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new IrCutFilterAutoAdjustmentExtension());
                    return true;
            }
            // Other names, and known names in another namespace, are reported as not consumed,
            // since there is no element wildcard.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is an array here, so it is the one field trimmed after reading.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
