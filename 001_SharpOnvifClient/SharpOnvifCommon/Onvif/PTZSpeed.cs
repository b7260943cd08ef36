/*
 * Pairs a two-dimensional pan-tilt vector with a one-dimensional zoom vector. ReadXmlElement fills
 * each from a child element in the ONVIF schema namespace, in either order. WriteXmlContent writes
 * PanTilt then Zoom, following Order. The class overrides no attribute hooks, keeps no
 * unrecognised children and has no EndXmlRead step, because neither field is an array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZSpeed in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZSpeed", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZSpeed : XmlContract
    {
        private Vector2D panTiltField;
        private Vector1D zoomField;

        [XmlElement(Order = 0)]
        public Vector2D PanTilt
        {
            get { return this.panTiltField; }
            set { this.panTiltField = value; }
        }

        [XmlElement(Order = 1)]
        public Vector1D Zoom
        {
            get { return this.zoomField; }
            set { this.zoomField = value; }
        }

        protected override string XmlTypeName => "PTZSpeed";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both fields go to WriteElement as they stand, so a speed with only PanTilt set still
            // passes a null Zoom.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PanTilt", this.panTiltField, "http://www.onvif.org/ver10/schema", "Vector2D");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Zoom", this.zoomField, "http://www.onvif.org/ver10/schema", "Vector1D");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PanTilt":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.panTiltField = reader.ReadElementObject(() => new Vector2D());
                    return true;
                case "Zoom":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zoomField = reader.ReadElementObject(() => new Vector1D());
                    return true;
            }
            // Unknown names and foreign-namespace matches are returned as unclaimed. Nothing is
            // kept for them.
            return false;
        }
    }
}
