/*
 * Converts the ONVIF schema's VideoSourceConfigurationExtension element to and from XML through
 * the XmlContract override points. WriteXmlContent emits the Rotate child and then the Extension
 * child, and ReadXmlElement is called for each child element to fill the matching field. Each
 * nested value is built by ReadElementObject from a factory for Rotate or
 * VideoSourceConfigurationExtension2, so that type reads its own content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfigurationExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfigurationExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfigurationExtension : XmlContract
    {
        private Rotate rotateField;
        private VideoSourceConfigurationExtension2 extensionField;

        [XmlElement(Order = 0)]
        public Rotate Rotate
        {
            get { return this.rotateField; }
            set { this.rotateField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoSourceConfigurationExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfigurationExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Rotate is written before Extension so the output follows the Order values on the two
            // properties.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Rotate", this.rotateField, "http://www.onvif.org/ver10/schema", "Rotate");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationExtension2");
        }

        /// <summary>
        /// Matches the local name first and the namespace second. A Rotate or Extension element
        /// from another namespace leaves the switch and reaches the false return, just like an
        /// unknown name. A repeated element replaces the earlier value, so the last one read wins.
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
                    this.rotateField = reader.ReadElementObject(() => new Rotate());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceConfigurationExtension2());
                    return true;
            }
            // This type has no Any array, so an unrecognised child is reported as not handled
            // instead of being stored.
            return false;
        }
    }
}
