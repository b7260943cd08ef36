/*
 * Maps an ONVIF version number, a Major and a Minor integer, to and from XML as two child
 * elements. Both values are written through writer.ToXml and read back through reader.ToInt32, and
 * reading accepts them in either order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OnvifVersion in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OnvifVersion", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifVersion : XmlContract
    {
        /// <summary>
        /// Plain ints without Specified flags, so both are written every time; a version that was
        /// never set writes both fields with their default value of zero.
        /// </summary>
        private int majorField;
        private int minorField;

        [XmlElement(Order = 0)]
        public int Major
        {
            get { return this.majorField; }
            set { this.majorField = value; }
        }

        [XmlElement(Order = 1)]
        public int Minor
        {
            get { return this.minorField; }
            set { this.minorField = value; }
        }

        protected override string XmlTypeName => "OnvifVersion";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Major", writer.ToXml(this.majorField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Minor", writer.ToXml(this.minorField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Major":
                    // A Major or Minor element from another namespace is not taken, and the method
                    // returns false. For example, Major 2 and Minor 60 in the ONVIF namespace set
                    // majorField to 2 and minorField to 60.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.majorField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Minor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minorField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
