/*
 * Maps the ONVIF ImagingSettingsExtension203 element, which carries three optional typed imaging
 * settings (ToneCompensation, Defogging and NoiseReduction) plus a nested
 * ImagingSettingsExtension204 extension. Writing emits the four children in the order given by
 * their Order values 0 to 3. Reading fills each field from a child whose local name and namespace
 * both match. It holds no arrays, so there is no EndXmlRead step.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingSettingsExtension203 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingSettingsExtension203", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingSettingsExtension203 : XmlContract
    {
        /// <summary>
        /// All four fields are single references. A repeated child of the same name overwrites the
        /// earlier one on read, so only the last one survives.
        /// </summary>
        private ToneCompensation toneCompensationField;
        private Defogging defoggingField;
        private NoiseReduction noiseReductionField;
        private ImagingSettingsExtension204 extensionField;

        [XmlElement(Order = 0)]
        public ToneCompensation ToneCompensation
        {
            get { return this.toneCompensationField; }
            set { this.toneCompensationField = value; }
        }

        [XmlElement(Order = 1)]
        public Defogging Defogging
        {
            get { return this.defoggingField; }
            set { this.defoggingField = value; }
        }

        [XmlElement(Order = 2)]
        public NoiseReduction NoiseReduction
        {
            get { return this.noiseReductionField; }
            set { this.noiseReductionField = value; }
        }

        [XmlElement(Order = 3)]
        public ImagingSettingsExtension204 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingSettingsExtension203";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each child goes through WriteElement with both the element name and its schema type
            // name. Here both are ToneCompensation, while for Extension the element name and type
            // name differ.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ToneCompensation", this.toneCompensationField, "http://www.onvif.org/ver10/schema", "ToneCompensation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Defogging", this.defoggingField, "http://www.onvif.org/ver10/schema", "Defogging");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "NoiseReduction", this.noiseReductionField, "http://www.onvif.org/ver10/schema", "NoiseReduction");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingSettingsExtension204");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ToneCompensation":
                    // Case labels compare local names only. This namespace check stops a
                    // ToneCompensation element from another namespace from being parsed as this
                    // type.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject is handed a factory rather than an instance, so a new
                    // ToneCompensation is built for the element being read.
                    this.toneCompensationField = reader.ReadElementObject(() => new ToneCompensation());
                    return true;
                case "Defogging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.defoggingField = reader.ReadElementObject(() => new Defogging());
                    return true;
                case "NoiseReduction":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.noiseReductionField = reader.ReadElementObject(() => new NoiseReduction());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingSettingsExtension204());
                    return true;
            }
            // With no wildcard member, any other child, or a known name in the wrong namespace, is
            // reported as not consumed.
            return false;
        }
    }
}
