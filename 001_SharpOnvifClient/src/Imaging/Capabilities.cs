/*
 * Holds the three capability flags of the imaging service and reads and writes them as XML through
 * the XmlContract hooks. Each flag is an XML attribute paired with a Specified flag. The writer
 * emits the attribute only when that flag is true, and the reader sets the flag whenever the
 * attribute arrives. Every child element, and every attribute other than the three unqualified
 * names, is appended to Any or AnyAttr and written back out. EndXmlRead trims both arrays once
 * reading is done.
 */
namespace SharpOnvifClient.Imaging
{
    using System;
    using System.Linq;

    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class Capabilities : global::SharpOnvifCommon.Xml.XmlContract
    {
        /// <summary>
        /// Collects every child element, because ReadXmlElement has no named cases; WriteXmlContent
        /// writes it back as the whole element content.
        /// </summary>
        private global::System.Xml.XmlElement[] anyField;

        private bool imageStabilizationField;
        
        /// <summary>
        /// Defaults to false, so a flag set in code is left out of the XML until its Specified
        /// partner is also set to true.
        /// </summary>
        private bool imageStabilizationFieldSpecified;
        
        private bool presetsField;
        
        private bool presetsFieldSpecified;
        
        private bool adaptablePresetField;
        
        private bool adaptablePresetFieldSpecified;
        
        /// <summary>
        /// Receives every attribute that the switch in ReadXmlAttribute does not match, and is
        /// written after the three named attributes.
        /// </summary>
        private global::System.Xml.XmlAttribute[] anyAttrField;

        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public global::System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ImageStabilization {
            get {
                return this.imageStabilizationField;
            }
            set {
                this.imageStabilizationField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageStabilizationSpecified {
            get {
                return this.imageStabilizationFieldSpecified;
            }
            set {
                this.imageStabilizationFieldSpecified = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Presets {
            get {
                return this.presetsField;
            }
            set {
                this.presetsField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PresetsSpecified {
            get {
                return this.presetsFieldSpecified;
            }
            set {
                this.presetsFieldSpecified = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdaptablePreset {
            get {
                return this.adaptablePresetField;
            }
            set {
                this.adaptablePresetField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdaptablePresetSpecified {
            get {
                return this.adaptablePresetFieldSpecified;
            }
            set {
                this.adaptablePresetFieldSpecified = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        /// <summary>
        /// Give the base class the same type name and namespace as the XmlTypeAttribute on the
        /// class.
        /// </summary>
        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/imaging/wsdl";

        /// <summary>
        /// Writes namespace-free attributes, one for each flag whose Specified is true. Example:
        /// Presets = true with PresetsSpecified = false, and AdaptablePresetSpecified = true,
        /// writes only AdaptablePreset with whatever value it holds.
        /// </summary>
        protected override void WriteXmlAttributes(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            if (this.ImageStabilizationSpecified)
            {
                writer.WriteAttributeString(null, "ImageStabilization", writer.ToXml(this.ImageStabilization));
            }
            if (this.PresetsSpecified)
            {
                writer.WriteAttributeString(null, "Presets", writer.ToXml(this.Presets));
            }
            if (this.AdaptablePresetSpecified)
            {
                writer.WriteAttributeString(null, "AdaptablePreset", writer.ToXml(this.AdaptablePreset));
            }
            writer.WriteAnyAttributes(this.AnyAttr);
        }

        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAny(this.Any);
        }

        /// <summary>
        /// Returns true on every path, so each attribute is consumed here. A flag matches only when
        /// its attribute has no namespace: an ImageStabilization attribute in some namespace falls
        /// to the default case and lands in AnyAttr without setting the flag.
        /// </summary>
        protected override bool ReadXmlAttribute(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImageStabilization" when string.IsNullOrEmpty(reader.NamespaceUri):
                    // The value is set first and the Specified flag second, so a parsed attribute
                    // is written back on the next serialization unless the flag is cleared.
                    this.ImageStabilization = reader.ToBoolean(reader.AttributeValue);
                    this.ImageStabilizationSpecified = true;
                    return true;
                case "Presets" when string.IsNullOrEmpty(reader.NamespaceUri):
                    this.Presets = reader.ToBoolean(reader.AttributeValue);
                    this.PresetsSpecified = true;
                    return true;
                case "AdaptablePreset" when string.IsNullOrEmpty(reader.NamespaceUri):
                    this.AdaptablePreset = reader.ToBoolean(reader.AttributeValue);
                    this.AdaptablePresetSpecified = true;
                    return true;
                default:
                    reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
                    return true;
            }
        }

        /// <summary>
        /// Every child element, whatever its name or namespace, goes to Any and is reported as
        /// handled.
        /// </summary>
        protected override bool ReadXmlElement(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Append and Trim both take the fields by ref, so either may replace the array a field
        /// points to.
        /// </summary>
        protected override void EndXmlRead(global::SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
