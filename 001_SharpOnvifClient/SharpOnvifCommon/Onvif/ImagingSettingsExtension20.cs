/*
 * Maps the ONVIF ImagingSettingsExtension20 element: a wildcard Any array plus the optional
 * ImageStabilization child and a nested ImagingSettingsExtension202 child. Reading dispatches on
 * local name and namespace. Matching children are built through ReadElementObject with a factory,
 * and every other child lands in Any, including one with a known name from a foreign namespace.
 * Writing emits Any first, then the two typed children, following the Order values 0, 1 and 2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingSettingsExtension20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingSettingsExtension20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingSettingsExtension20 : XmlContract
    {
        private ImageStabilization imageStabilizationField;
        private ImagingSettingsExtension202 extensionField;
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public ImageStabilization ImageStabilization
        {
            get { return this.imageStabilizationField; }
            set { this.imageStabilizationField = value; }
        }

        [XmlElement(Order = 2)]
        public ImagingSettingsExtension202 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingSettingsExtension20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Any is written before the typed children, so wildcard content that came after
            // ImageStabilization in the input is placed ahead of it on output.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ImageStabilization", this.imageStabilizationField, "http://www.onvif.org/ver10/schema", "ImageStabilization");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingSettingsExtension202");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImageStabilization":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        // A namespace mismatch breaks out of the switch to the wildcard path below
                        // rather than returning false.
                        break;
                    }
                    this.imageStabilizationField = reader.ReadElementObject(() => new ImageStabilization());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingSettingsExtension202());
                    return true;
            }
            // For example, an Extension element in another namespace is appended here. The method
            // returns true, so no child is refused.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
