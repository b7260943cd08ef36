/*
 * Maps the ONVIF ImagingOptions20Extension schema type to and from XML through the XmlContract
 * hooks. WriteXmlContent emits the children, ReadXmlElement is handed each child element in turn,
 * and EndXmlRead passes the Any array to Trim. Two children are typed: ImageStabilization, and a
 * nested Extension that leads on to ImagingOptions20Extension2. Every other child element is kept
 * as a raw XmlElement in Any, so it is not lost between reading and writing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingOptions20Extension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingOptions20Extension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingOptions20Extension : XmlContract
    {
        private ImageStabilizationOptions imageStabilizationField;
        private ImagingOptions20Extension2 extensionField;
        /// <summary>
        /// Collects foreign child elements during reading; Append and Trim receive it by ref, so
        /// either may replace the array instance.
        /// </summary>
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public ImageStabilizationOptions ImageStabilization
        {
            get { return this.imageStabilizationField; }
            set { this.imageStabilizationField = value; }
        }

        [XmlElement(Order = 2)]
        public ImagingOptions20Extension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ImagingOptions20Extension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Raw elements are written first, matching Order 0, so one that came after
            // ImageStabilization in the input is written ahead of it.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ImageStabilization", this.imageStabilizationField, "http://www.onvif.org/ver10/schema", "ImageStabilizationOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImagingOptions20Extension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImageStabilization":
                    // An ImageStabilization element in another namespace breaks out of the switch
                    // and is stored in Any instead of the typed field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.imageStabilizationField = reader.ReadElementObject(() => new ImageStabilizationOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImagingOptions20Extension2());
                    return true;
            }
            // Every element not taken above lands here, so this method returns true on every path
            // and never leaves an element to its caller.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
