/*
 * Describes the range of imaging settings a device supports, mapped to and from XML. It holds
 * option objects, FloatRange bounds and a list of IR cut filter modes. WriteXmlContent emits the
 * eleven children in schema order, zero through ten, matching the Order values on the properties.
 * ReadXmlElement accepts them in any order by switching on local name and checking the schema
 * namespace. IrCutFilterModes is the only repeated element: it is built up with reader.Append
 * while reading and passed, with the attribute array, to reader.Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingOptions20 : XmlContract
    {
        private BacklightCompensationOptions20 backlightCompensationField;
        /// <summary>
        /// Brightness, ColorSaturation, Contrast and Sharpness share the FloatRange type, so each
        /// is written with the FloatRange type name and read into a new FloatRange.
        /// </summary>
        private FloatRange brightnessField;
        private FloatRange colorSaturationField;
        private FloatRange contrastField;
        private ExposureOptions20 exposureField;
        private FocusOptions20 focusField;
        /// <summary>
        /// The only array of elements here; every entry is written under the same element name,
        /// IrCutFilterModes.
        /// </summary>
        private IrCutFilterMode[] irCutFilterModesField;
        private FloatRange sharpnessField;
        private WideDynamicRangeOptions20 wideDynamicRangeField;
        private WhiteBalanceOptions20 whiteBalanceField;
        private ImagingOptions20Extension extensionField;
        /// <summary>
        /// Raw extra attributes, gathered by ReadXmlAttribute and emitted again by
        /// WriteXmlAttributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public BacklightCompensationOptions20 BacklightCompensation
        {
            get { return this.backlightCompensationField; }
            set { this.backlightCompensationField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Brightness
        {
            get { return this.brightnessField; }
            set { this.brightnessField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange ColorSaturation
        {
            get { return this.colorSaturationField; }
            set { this.colorSaturationField = value; }
        }

        [XmlElement(Order = 3)]
        public FloatRange Contrast
        {
            get { return this.contrastField; }
            set { this.contrastField = value; }
        }

        [XmlElement(Order = 4)]
        public ExposureOptions20 Exposure
        {
            get { return this.exposureField; }
            set { this.exposureField = value; }
        }

        [XmlElement(Order = 5)]
        public FocusOptions20 Focus
        {
            get { return this.focusField; }
            set { this.focusField = value; }
        }

        [XmlElement("IrCutFilterModes", Order = 6)]
        public IrCutFilterMode[] IrCutFilterModes
        {
            get { return this.irCutFilterModesField; }
            set { this.irCutFilterModesField = value; }
        }

        [XmlElement(Order = 7)]
        public FloatRange Sharpness
        {
            get { return this.sharpnessField; }
            set { this.sharpnessField = value; }
        }

        [XmlElement(Order = 8)]
        public WideDynamicRangeOptions20 WideDynamicRange
        {
            get { return this.wideDynamicRangeField; }
            set { this.wideDynamicRangeField = value; }
        }

        [XmlElement(Order = 9)]
        public WhiteBalanceOptions20 WhiteBalance
        {
            get { return this.whiteBalanceField; }
            set { this.whiteBalanceField = value; }
        }

        [XmlElement(Order = 10)]
        public ImagingOptions20Extension Extension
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

        protected override string XmlTypeName => "ImagingOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is taken without a name check, so the method always returns true.
            // Each attribute is appended by ref to anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The calls run in the property Order sequence, 0 through 10; moving one call moves
            // its element in the output.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BacklightCompensation", this.backlightCompensationField, "http://www.onvif.org/ver10/schema", "BacklightCompensationOptions20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Brightness", this.brightnessField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ColorSaturation", this.colorSaturationField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Contrast", this.contrastField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Exposure", this.exposureField, "http://www.onvif.org/ver10/schema", "ExposureOptions20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Focus", this.focusField, "http://www.onvif.org/ver10/schema", "FocusOptions20");
            // A null list writes nothing; otherwise each mode becomes its own IrCutFilterModes
            // element between Focus and Sharpness, so a two-entry list yields two elements.
            if (this.irCutFilterModesField != null)
            {
                foreach (IrCutFilterMode item in this.irCutFilterModesField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "IrCutFilterModes", EnumXml.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Sharpness", this.sharpnessField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "WideDynamicRange", this.wideDynamicRangeField, "http://www.onvif.org/ver10/schema", "WideDynamicRangeOptions20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "WhiteBalance", this.whiteBalanceField, "http://www.onvif.org/ver10/schema", "WhiteBalanceOptions20");
            // Extension comes last, matching Order 10.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingOptions20Extension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Element order is not checked: a Sharpness element before Brightness is still
            // accepted, and a repeated single-valued element such as Contrast replaces the earlier
            // value.
            switch (reader.LocalName)
            {
                case "BacklightCompensation":
                    // Each case first checks the namespace, because a match on local name alone is
                    // not enough; a mismatch breaks out to the false return.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Option objects such as BacklightCompensationOptions20 are built fresh by the
                    // lambda and filled by ReadElementObject from the element.
                    this.backlightCompensationField = reader.ReadElementObject(() => new BacklightCompensationOptions20());
                    return true;
                case "Brightness":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.brightnessField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "ColorSaturation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorSaturationField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Contrast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.contrastField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Exposure":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Exposure, Focus, WideDynamicRange and WhiteBalance are separate option
                    // types, each read through its own factory and written with its own schema
                    // type name.
                    this.exposureField = reader.ReadElementObject(() => new ExposureOptions20());
                    return true;
                case "Focus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.focusField = reader.ReadElementObject(() => new FocusOptions20());
                    return true;
                case "IrCutFilterModes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each IrCutFilterModes element is parsed by EnumXml.ParseIrCutFilterMode and
                    // passed with the array by ref to reader.Append, so repeats build the list
                    // instead of overwriting.
                    reader.Append(ref this.irCutFilterModesField, EnumXml.ParseIrCutFilterMode(reader.ReadElementText()));
                    return true;
                case "Sharpness":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Like Brightness, Sharpness gets its own new FloatRange from the lambda, so
                    // the two never share an object.
                    this.sharpnessField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "WideDynamicRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.wideDynamicRangeField = reader.ReadElementObject(() => new WideDynamicRangeOptions20());
                    return true;
                case "WhiteBalance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.whiteBalanceField = reader.ReadElementObject(() => new WhiteBalanceOptions20());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingOptions20Extension());
                    return true;
            }
            // Reached for names not listed above, and for listed names in another namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once after all children and attributes are read, on the two arrays grown by
            // Append.
            reader.Trim(ref this.irCutFilterModesField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
