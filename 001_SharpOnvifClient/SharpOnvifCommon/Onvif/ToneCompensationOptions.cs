/*
 * Describes what tone compensation settings a device supports: a list of allowed mode strings and
 * a flag for whether a level can be set, plus open elements and attributes. Mode repeats, so each
 * Mode child read is appended to the array, and writing emits one Mode element per entry. Children
 * other than Mode and Level, and those in another namespace, are kept in Any.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ToneCompensationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ToneCompensationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ToneCompensationOptions : XmlContract
    {
        /// <summary>
        /// Null on a new instance; a null array writes no Mode elements at all.
        /// </summary>
        private string[] modeField;
        /// <summary>
        /// Unlike ToneCompensation.Level, this is a bool with no Specified flag, so it is always
        /// written.
        /// </summary>
        private bool levelField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Mode", Order = 0)]
        public string[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ToneCompensationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.modeField != null)
            {
                // Each entry becomes a separate Mode element, so a two-entry array writes two Mode
                // children in array order.
                foreach (string item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", item);
                }
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Appends rather than assigns, so repeated Mode elements accumulate instead of
                    // overwriting each other.
                    reader.Append(ref this.modeField, reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Mode is trimmed alongside the open arrays because it too is built by Append.
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
