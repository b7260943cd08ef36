/*
 * Maps a file progress record, a file name plus a float progress value, to and from XML in the
 * ONVIF schema namespace. Unknown child elements and attributes are kept so they survive a round
 * trip. Reading assigns the two known elements by local name and namespace, and appends everything
 * else to anyField. Writing emits FileName, then Progress, then the kept elements, the same
 * sequence as the Order attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FileProgress in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FileProgress", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FileProgress : XmlContract
    {
        private string fileNameField;
        /// <summary>
        /// Stays 0 when no Progress element is read, because float fields default to zero.
        /// </summary>
        private float progressField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string FileName
        {
            get { return this.fileNameField; }
            set { this.fileNameField = value; }
        }

        [XmlElement(Order = 1)]
        public float Progress
        {
            get { return this.progressField; }
            set { this.progressField = value; }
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

        protected override string XmlTypeName => "FileProgress";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FileName", this.fileNameField);
            // The float goes out through writer.ToXml and comes back through reader.ToSingle in
            // ReadXmlElement, so these two conversions have to stay paired.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Progress", writer.ToXml(this.progressField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FileName":
                    // A FileName or Progress element in another namespace breaks out of the switch
                    // and is kept in anyField instead of setting the typed field.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated FileName element overwrites the earlier value, so the last one
                    // read wins.
                    this.fileNameField = reader.ReadElementText();
                    return true;
                case "Progress":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.progressField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // Every element not matched above is kept here, so this method always returns true and
            // never refuses a child.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
