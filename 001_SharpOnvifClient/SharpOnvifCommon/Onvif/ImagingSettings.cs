/*
 * Maps the ONVIF ImagingSettings schema type: a set of image-tuning values such as backlight
 * compensation, brightness, exposure, focus, IR cut filter, white balance and an Extension. The
 * float scalars and the IrCutFilter enum each pair with a Specified flag. WriteXmlContent checks
 * the flag before emitting and ReadXmlElement sets it after parsing, so an absent element can be
 * told apart from a zero value. Object-valued children are nested XmlContract types built through
 * ReadElementObject. Unknown attributes are gathered into AnyAttr, while unknown child elements
 * are returned as unhandled because no element wildcard is kept.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingSettings in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingSettings", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingSettings : XmlContract
    {
        private BacklightCompensation backlightCompensationField;
        /// <summary>
        /// The value alone does not control output; it is written only when
        /// brightnessFieldSpecified is true.
        /// </summary>
        private float brightnessField;
        /// <summary>
        /// Set true by ReadXmlElement when a Brightness element is parsed, but it must be set by
        /// hand when Brightness is assigned in code: Brightness = 50 with this flag left false
        /// writes no Brightness element.
        /// </summary>
        private bool brightnessFieldSpecified;
        private float colorSaturationField;
        private bool colorSaturationFieldSpecified;
        private float contrastField;
        private bool contrastFieldSpecified;
        private Exposure exposureField;
        private FocusConfiguration focusField;
        /// <summary>
        /// An enum also has a default value, so IrCutFilter needs the same Specified pairing as the
        /// floats to tell an unset value from that default.
        /// </summary>
        private IrCutFilterMode irCutFilterField;
        private bool irCutFilterFieldSpecified;
        private float sharpnessField;
        private bool sharpnessFieldSpecified;
        private WideDynamicRange wideDynamicRangeField;
        private WhiteBalance whiteBalanceField;
        private ImagingSettingsExtension extensionField;
        /// <summary>
        /// Holds every attribute on the element; ReadXmlAttribute appends each one here without
        /// looking at its name, and WriteXmlAttributes writes them back out.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public BacklightCompensation BacklightCompensation
        {
            get { return this.backlightCompensationField; }
            set { this.backlightCompensationField = value; }
        }

        [XmlElement(Order = 1)]
        public float Brightness
        {
            get { return this.brightnessField; }
            set { this.brightnessField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from mapping the flag as an element; in WriteXmlContent it
        /// only gates whether Brightness is written.
        /// </summary>
        [XmlIgnore]
        public bool BrightnessSpecified
        {
            get { return this.brightnessFieldSpecified; }
            set { this.brightnessFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public float ColorSaturation
        {
            get { return this.colorSaturationField; }
            set { this.colorSaturationField = value; }
        }

        [XmlIgnore]
        public bool ColorSaturationSpecified
        {
            get { return this.colorSaturationFieldSpecified; }
            set { this.colorSaturationFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public float Contrast
        {
            get { return this.contrastField; }
            set { this.contrastField = value; }
        }

        [XmlIgnore]
        public bool ContrastSpecified
        {
            get { return this.contrastFieldSpecified; }
            set { this.contrastFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public Exposure Exposure
        {
            get { return this.exposureField; }
            set { this.exposureField = value; }
        }

        [XmlElement(Order = 5)]
        public FocusConfiguration Focus
        {
            get { return this.focusField; }
            set { this.focusField = value; }
        }

        [XmlElement(Order = 6)]
        public IrCutFilterMode IrCutFilter
        {
            get { return this.irCutFilterField; }
            set { this.irCutFilterField = value; }
        }

        [XmlIgnore]
        public bool IrCutFilterSpecified
        {
            get { return this.irCutFilterFieldSpecified; }
            set { this.irCutFilterFieldSpecified = value; }
        }

        [XmlElement(Order = 7)]
        public float Sharpness
        {
            get { return this.sharpnessField; }
            set { this.sharpnessField = value; }
        }

        [XmlIgnore]
        public bool SharpnessSpecified
        {
            get { return this.sharpnessFieldSpecified; }
            set { this.sharpnessFieldSpecified = value; }
        }

        [XmlElement(Order = 8)]
        public WideDynamicRange WideDynamicRange
        {
            get { return this.wideDynamicRangeField; }
            set { this.wideDynamicRangeField = value; }
        }

        [XmlElement(Order = 9)]
        public WhiteBalance WhiteBalance
        {
            get { return this.whiteBalanceField; }
            set { this.whiteBalanceField = value; }
        }

        [XmlElement(Order = 10)]
        public ImagingSettingsExtension Extension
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

        protected override string XmlTypeName => "ImagingSettings";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted, and returning true claims each one, so none is reported
            // back as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Children go out in the schema's Order, 0 to 10; the last argument names the schema
            // type, BacklightCompensation here.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BacklightCompensation", this.backlightCompensationField, "http://www.onvif.org/ver10/schema", "BacklightCompensation");
            // Each optional scalar is emitted only when its flag is set: Contrast = 0.5 with
            // ContrastSpecified false produces no Contrast element, while Contrast = 0 with the
            // flag true produces one.
            if (this.brightnessFieldSpecified)
            {
                // writer.ToXml turns the float into element text; the read side reverses this with
                // reader.ToSingle.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Brightness", writer.ToXml(this.brightnessField));
            }
            if (this.colorSaturationFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "ColorSaturation", writer.ToXml(this.colorSaturationField));
            }
            if (this.contrastFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Contrast", writer.ToXml(this.contrastField));
            }
            // Object children have no flag; whether a null Exposure or Focus produces any output
            // is decided by WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Exposure", this.exposureField, "http://www.onvif.org/ver10/schema", "Exposure");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Focus", this.focusField, "http://www.onvif.org/ver10/schema", "FocusConfiguration");
            if (this.irCutFilterFieldSpecified)
            {
                // The enum goes through EnumXml rather than writer.ToXml, matching
                // EnumXml.ParseIrCutFilterMode on the read side.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "IrCutFilter", EnumXml.ToXml(this.irCutFilterField));
            }
            if (this.sharpnessFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Sharpness", writer.ToXml(this.sharpnessField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "WideDynamicRange", this.wideDynamicRangeField, "http://www.onvif.org/ver10/schema", "WideDynamicRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "WhiteBalance", this.whiteBalanceField, "http://www.onvif.org/ver10/schema", "WhiteBalance");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingSettingsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Dispatch is by local name, and the namespace test inside each case then decides, so
            // elements may arrive in any order and each is matched on its own.
            switch (reader.LocalName)
            {
                case "BacklightCompensation":
                    // A BacklightCompensation element from another namespace breaks out and falls
                    // through to the final return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject fills the fresh BacklightCompensation from the factory
                    // lambda, and the result replaces the field.
                    this.backlightCompensationField = reader.ReadElementObject(() => new BacklightCompensation());
                    return true;
                case "Brightness":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementText yields the text content and ToSingle parses it; the flag is
                    // set only after parsing returns, so a parse that throws leaves the flag as it
                    // was.
                    this.brightnessField = reader.ToSingle(reader.ReadElementText());
                    // A second Brightness element overwrites the first value; the flag is already
                    // true by then.
                    this.brightnessFieldSpecified = true;
                    return true;
                case "ColorSaturation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorSaturationField = reader.ToSingle(reader.ReadElementText());
                    this.colorSaturationFieldSpecified = true;
                    return true;
                case "Contrast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.contrastField = reader.ToSingle(reader.ReadElementText());
                    this.contrastFieldSpecified = true;
                    return true;
                case "Exposure":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Exposure is a nested contract read the same way as the other object
                    // children, and a repeated element replaces the earlier object.
                    this.exposureField = reader.ReadElementObject(() => new Exposure());
                    return true;
                case "Focus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.focusField = reader.ReadElementObject(() => new FocusConfiguration());
                    return true;
                case "IrCutFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ParseIrCutFilterMode turns the text into an IrCutFilterMode value before the
                    // flag is set.
                    this.irCutFilterField = EnumXml.ParseIrCutFilterMode(reader.ReadElementText());
                    this.irCutFilterFieldSpecified = true;
                    return true;
                case "Sharpness":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sharpnessField = reader.ToSingle(reader.ReadElementText());
                    this.sharpnessFieldSpecified = true;
                    return true;
                case "WideDynamicRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.wideDynamicRangeField = reader.ReadElementObject(() => new WideDynamicRange());
                    return true;
                case "WhiteBalance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.whiteBalanceField = reader.ReadElementObject(() => new WhiteBalance());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Extension is read into a new ImagingSettingsExtension, which replaces any
                    // earlier one.
                    this.extensionField = reader.ReadElementObject(() => new ImagingSettingsExtension());
                    return true;
            }
            // This type has no element wildcard, so unknown or foreign-namespace children return
            // false to the caller.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim receives the attribute array by ref; there is no element array to finish.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
