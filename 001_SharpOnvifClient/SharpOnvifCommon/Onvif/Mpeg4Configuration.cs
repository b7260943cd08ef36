/*
 * Maps the ONVIF Mpeg4Configuration type, which holds a GovLength integer and an Mpeg4Profile enum
 * value as two child elements. Both are value types, so WriteXmlContent always writes both
 * elements, converting the integer with writer.ToXml and the enum with EnumXml.ToXml.
 * ReadXmlElement parses them back with reader.ToInt32 and EnumXml.ParseMpeg4Profile.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Mpeg4Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Mpeg4Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Mpeg4Configuration : XmlContract
    {
        /// <summary>
        /// Stays 0 if no GovLength element is read, and 0 is then what gets written.
        /// </summary>
        private int govLengthField;
        /// <summary>
        /// Stays at the enum's default value if no Mpeg4Profile element is read, and that value is
        /// still written out.
        /// </summary>
        private Mpeg4Profile mpeg4ProfileField;

        [XmlElement(Order = 0)]
        public int GovLength
        {
            get { return this.govLengthField; }
            set { this.govLengthField = value; }
        }

        [XmlElement(Order = 1)]
        public Mpeg4Profile Mpeg4Profile
        {
            get { return this.mpeg4ProfileField; }
            set { this.mpeg4ProfileField = value; }
        }

        protected override string XmlTypeName => "Mpeg4Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "GovLength", writer.ToXml(this.govLengthField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mpeg4Profile", EnumXml.ToXml(this.mpeg4ProfileField));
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
                case "Mpeg4Profile":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text goes through EnumXml.ParseMpeg4Profile, the counterpart of
                    // the EnumXml.ToXml call used when writing.
                    this.mpeg4ProfileField = EnumXml.ParseMpeg4Profile(reader.ReadElementText());
                    return true;
            }
            // Anything else, including GovLength in another namespace, is returned as unhandled.
            return false;
        }
    }
}
