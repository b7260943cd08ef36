/*
 * Models the options a device reports for automatic IR cut filter adjustment: repeated boundary
 * type strings, an optional boundary offset flag, a response time range, an extension and any
 * foreign attributes. Reading dispatches each child element by local name and accepts it only in
 * the ONVIF schema namespace. Repeated BoundaryType values are appended, while the range and the
 * extension are read as nested objects. Writing emits the children in the Order declared on the
 * properties, and BoundaryOffset is written only when its Specified flag is set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IrCutFilterAutoAdjustmentOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IrCutFilterAutoAdjustmentOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IrCutFilterAutoAdjustmentOptions : XmlContract
    {
        private string[] boundaryTypeField;
        /// <summary>
        /// A bool has no null state, so boundaryOffsetFieldSpecified records whether BoundaryOffset
        /// is present; the BoundaryOffset setter leaves that flag alone.
        /// </summary>
        private bool boundaryOffsetField;
        private bool boundaryOffsetFieldSpecified;
        private DurationRange responseTimeRangeField;
        private IrCutFilterAutoAdjustmentOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("BoundaryType", Order = 0)]
        public string[] BoundaryType
        {
            get { return this.boundaryTypeField; }
            set { this.boundaryTypeField = value; }
        }

        [XmlElement(Order = 1)]
        public bool BoundaryOffset
        {
            get { return this.boundaryOffsetField; }
            set { this.boundaryOffsetField = value; }
        }

        /// <summary>
        /// Excluded from XML; a caller who sets BoundaryOffset must also set this to true, or
        /// WriteXmlContent leaves the element out.
        /// </summary>
        [XmlIgnore]
        public bool BoundaryOffsetSpecified
        {
            get { return this.boundaryOffsetFieldSpecified; }
            set { this.boundaryOffsetFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public DurationRange ResponseTimeRange
        {
            get { return this.responseTimeRangeField; }
            set { this.responseTimeRangeField = value; }
        }

        [XmlElement(Order = 3)]
        public IrCutFilterAutoAdjustmentOptionsExtension Extension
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

        protected override string XmlTypeName => "IrCutFilterAutoAdjustmentOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended whatever its name, so this returns true on every path.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no BoundaryType element; otherwise each entry becomes its own
            // sibling element, so ["a", "b"] yields two BoundaryType elements in that order.
            if (this.boundaryTypeField != null)
            {
                foreach (string item in this.boundaryTypeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "BoundaryType", item);
                }
            }
            if (this.boundaryOffsetFieldSpecified)
            {
                // The bool is turned into text with writer.ToXml here and read back with
                // reader.ToBoolean in ReadXmlElement.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "BoundaryOffset", writer.ToXml(this.boundaryOffsetField));
            }
            // After the element name, the call passes the namespace and name of the field's
            // declared type, DurationRange.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ResponseTimeRange", this.responseTimeRangeField, "http://www.onvif.org/ver10/schema", "DurationRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IrCutFilterAutoAdjustmentOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "BoundaryType":
                    // A matching local name in another namespace breaks out of the switch and
                    // reaches return false, so the element is not stored in this object.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each occurrence is appended, so repeated BoundaryType elements accumulate in
                    // document order.
                    reader.Append(ref this.boundaryTypeField, reader.ReadElementText());
                    return true;
                case "BoundaryOffset":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.boundaryOffsetField = reader.ToBoolean(reader.ReadElementText());
                    // Reading the element marks it specified, so a value that came from XML is
                    // written out again.
                    this.boundaryOffsetFieldSpecified = true;
                    return true;
                case "ResponseTimeRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Plain assignment, so a second ResponseTimeRange element replaces the first.
                    this.responseTimeRangeField = reader.ReadElementObject(() => new DurationRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new IrCutFilterAutoAdjustmentOptionsExtension());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays grown by Append during reading are passed to Trim once the element is
            // finished.
            reader.Trim(ref this.boundaryTypeField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
