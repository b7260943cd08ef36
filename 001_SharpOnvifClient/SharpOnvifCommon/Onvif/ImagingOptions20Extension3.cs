/*
 * Maps the ONVIF ImagingOptions20Extension3 schema type, which carries tone compensation,
 * defogging and noise reduction option objects plus an Extension that points on to
 * ImagingOptions20Extension4. Each child is a nested XmlContract: a factory lambda creates it,
 * ReadElementObject fills it, and the result is stored in its field. Writing emits the four
 * children in their declared Order, 0 through 3. Reading accepts them in any order because each
 * one is matched by local name and namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingOptions20Extension3 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingOptions20Extension3", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingOptions20Extension3 : XmlContract
    {
        /// <summary>
        /// None of these four reference-typed fields has a Specified flag; null is their unset
        /// state until an element is read or a property is set.
        /// </summary>
        private ToneCompensationOptions toneCompensationOptionsField;
        private DefoggingOptions defoggingOptionsField;
        private NoiseReductionOptions noiseReductionOptionsField;
        private ImagingOptions20Extension4 extensionField;

        [XmlElement(Order = 0)]
        public ToneCompensationOptions ToneCompensationOptions
        {
            get { return this.toneCompensationOptionsField; }
            set { this.toneCompensationOptionsField = value; }
        }

        [XmlElement(Order = 1)]
        public DefoggingOptions DefoggingOptions
        {
            get { return this.defoggingOptionsField; }
            set { this.defoggingOptionsField = value; }
        }

        [XmlElement(Order = 2)]
        public NoiseReductionOptions NoiseReductionOptions
        {
            get { return this.noiseReductionOptionsField; }
            set { this.noiseReductionOptionsField = value; }
        }

        [XmlElement(Order = 3)]
        public ImagingOptions20Extension4 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingOptions20Extension3";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The fifth argument is the schema type name, which for the first three children
            // happens to match the element name; for Extension it is ImagingOptions20Extension4.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ToneCompensationOptions", this.toneCompensationOptionsField, "http://www.onvif.org/ver10/schema", "ToneCompensationOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "DefoggingOptions", this.defoggingOptionsField, "http://www.onvif.org/ver10/schema", "DefoggingOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "NoiseReductionOptions", this.noiseReductionOptionsField, "http://www.onvif.org/ver10/schema", "NoiseReductionOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingOptions20Extension4");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ToneCompensationOptions":
                    // Each case checks the namespace before reading; on a mismatch it breaks out
                    // to return false without this method reading the element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The assignment replaces any object read from an earlier duplicate element
                    // rather than merging into it.
                    this.toneCompensationOptionsField = reader.ReadElementObject(() => new ToneCompensationOptions());
                    return true;
                case "DefoggingOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defoggingOptionsField = reader.ReadElementObject(() => new DefoggingOptions());
                    return true;
                case "NoiseReductionOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.noiseReductionOptionsField = reader.ReadElementObject(() => new NoiseReductionOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingOptions20Extension4());
                    return true;
            }
            // Unknown names and foreign namespaces both end here, because this type keeps no Any
            // array to hold them.
            return false;
        }
    }
}
