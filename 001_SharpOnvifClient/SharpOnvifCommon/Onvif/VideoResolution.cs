/*
 * Reads and writes the schema's VideoResolution as two integer child elements, Width then Height.
 * It holds no catch-all arrays, so it overrides neither attribute handling nor EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoResolution in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoResolution", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoResolution : XmlContract
    {
        private int widthField;
        private int heightField;

        [XmlElement(Order = 0)]
        public int Width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }

        [XmlElement(Order = 1)]
        public int Height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
        }

        protected override string XmlTypeName => "VideoResolution";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both dimensions are always written, so an unset resolution goes out as Width 0 and
            // Height 0.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Width", writer.ToXml(this.widthField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Height", writer.ToXml(this.heightField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Width":
                    // A Width or Height in another namespace breaks out of the switch and falls
                    // through to the false return.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.widthField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Height":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.heightField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Returning false leaves any unmatched child unclaimed by this type, in contrast to
            // VideoResolution2, which captures such children in its Any array.
            return false;
        }
    }
}
