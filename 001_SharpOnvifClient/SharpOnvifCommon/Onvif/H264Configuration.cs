/*
 * Serialises an H.264 encoder setting: a GOV length integer and an H264Profile value, both written
 * as text elements in that order. Reading fills each field from its element and returns false for
 * any other child, leaving the decision to the XmlContract caller. The type has no extension
 * arrays, so it overrides no attribute hooks and no EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// H264Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("H264Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class H264Configuration : XmlContract
    {
        /// <summary>
        /// Both fields are always written; if GovLength is absent on read it stays 0.
        /// </summary>
        private int govLengthField;
        /// <summary>
        /// If no H264Profile element is read, this keeps the enum default, Baseline, because
        /// Baseline is the first member.
        /// </summary>
        private H264Profile h264ProfileField;

        [XmlElement(Order = 0)]
        public int GovLength
        {
            get { return this.govLengthField; }
            set { this.govLengthField = value; }
        }

        [XmlElement(Order = 1)]
        public H264Profile H264Profile
        {
            get { return this.h264ProfileField; }
            set { this.h264ProfileField = value; }
        }

        protected override string XmlTypeName => "H264Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "GovLength", writer.ToXml(this.govLengthField));
            // EnumXml.ToXml maps the enum to its XML text, and ParseH264Profile does the reverse
            // when reading.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "H264Profile", EnumXml.ToXml(this.h264ProfileField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "GovLength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.govLengthField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "H264Profile":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.h264ProfileField = EnumXml.ParseH264Profile(reader.ReadElementText());
                    return true;
            }
            // Unknown names, and known names in another namespace, are not consumed here.
            return false;
        }
    }
}
