/*
 * Converts VideoSourceExtension to and from XML. It carries a catch-all element array,
 * ImagingSettings20 and a nested VideoSourceExtension2. ReadXmlElement sends namespaced Imaging
 * and Extension children to typed factories and keeps every other child as raw XML.
 * WriteXmlContent writes the raw elements first and then the typed ones. EndXmlRead calls Trim on
 * the raw array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceExtension : XmlContract
    {
        private ImagingSettings20 imagingField;
        private VideoSourceExtension2 extensionField;
        private XmlElement[] anyField;

        /// <summary>
        /// Has Order 0, so the raw elements come ahead of Imaging and Extension on output.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public ImagingSettings20 Imaging
        {
            get { return this.imagingField; }
            set { this.imagingField = value; }
        }

        [XmlElement(Order = 2)]
        public VideoSourceExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "VideoSourceExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Unknown elements are written before Imaging. After a round trip they lead the
            // content, whatever their original position.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Imaging", this.imagingField, "http://www.onvif.org/ver10/schema", "ImagingSettings20");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceExtension2");
        }

        /// <summary>
        /// Always returns true. An Imaging or Extension element outside the ONVIF namespace goes
        /// through break into the catch-all.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Imaging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Imaging element replaces the first.
                    this.imagingField = reader.ReadElementObject(() => new ImagingSettings20());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceExtension2());
                    return true;
            }
            // Collects each child not handled by the switch, in the order read.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trim runs once all children are read, on the only array Append grows here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
