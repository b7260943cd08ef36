/*
 * Converts VideoSourceConfigurationOptionsExtension to and from XML. It holds a catch-all element
 * array, a RotateOptions child and a further extension of type
 * VideoSourceConfigurationOptionsExtension2. On write, the raw elements come first, to match the
 * Order 0 on Any. On read, every child that is not a namespaced Rotate or Extension is appended to
 * the raw array, and that array is passed to Trim at the end.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfigurationOptionsExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfigurationOptionsExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfigurationOptionsExtension : XmlContract
    {
        private RotateOptions rotateField;
        private VideoSourceConfigurationOptionsExtension2 extensionField;
        private XmlElement[] anyField;

        /// <summary>
        /// The catch-all has Order 0, so it precedes Rotate and Extension in both serializer
        /// metadata and WriteXmlContent.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public RotateOptions Rotate
        {
            get { return this.rotateField; }
            set { this.rotateField = value; }
        }

        [XmlElement(Order = 2)]
        public VideoSourceConfigurationOptionsExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfigurationOptionsExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Raw elements are written before the typed children, so unknown content read from
            // anywhere among the children comes out first.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Rotate", this.rotateField, "http://www.onvif.org/ver10/schema", "RotateOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationOptionsExtension2");
        }

        /// <summary>
        /// Always returns true. Apart from Rotate and Extension in the ONVIF namespace, every
        /// element, whether before, between or after them, goes to anyField.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Rotate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rotateField = reader.ReadElementObject(() => new RotateOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceConfigurationOptionsExtension2());
                    return true;
            }
            // A Rotate element in another namespace leaves the switch through break and is kept
            // here as raw XML.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Only anyField is grown by Append in this type, so it is the only array passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
