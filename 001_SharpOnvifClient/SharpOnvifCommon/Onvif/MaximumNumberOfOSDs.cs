/*
 * Maps MaximumNumberOfOSDs, a set of integer count attributes, to and from XML. Total is treated
 * as always present: it has no Specified flag, is written on every call, and is simply overwritten
 * when read. Image, PlainText, Date, Time and DateAndTime are optional. Each is paired with a
 * Specified flag that ReadXmlAttribute sets and WriteXmlAttributes checks before writing.
 * Attributes outside these six unqualified names collect in AnyAttr and are written after the
 * known ones. EndXmlRead trims that array when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MaximumNumberOfOSDs in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MaximumNumberOfOSDs", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MaximumNumberOfOSDs : XmlContract
    {
        /// <summary>
        /// There is no Specified flag, so a Total never assigned is still written, using int's
        /// default of 0.
        /// </summary>
        private int totalField;
        private int imageField;
        /// <summary>
        /// True only after an Image attribute was read or a caller set the flag. Setting Image
        /// alone is not enough for it to be written; the other four flags work the same way.
        /// </summary>
        private bool imageFieldSpecified;
        private int plainTextField;
        private bool plainTextFieldSpecified;
        private int dateField;
        private bool dateFieldSpecified;
        private int timeField;
        private bool timeFieldSpecified;
        private int dateAndTimeField;
        private bool dateAndTimeFieldSpecified;
        /// <summary>
        /// Holds attributes that match none of the six declared unqualified names, appended one at
        /// a time while reading.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlAttribute("Total")]
        public int Total
        {
            get { return this.totalField; }
            set { this.totalField = value; }
        }

        [XmlAttribute("Image")]
        public int Image
        {
            get { return this.imageField; }
            set { this.imageField = value; }
        }

        [XmlIgnore]
        public bool ImageSpecified
        {
            get { return this.imageFieldSpecified; }
            set { this.imageFieldSpecified = value; }
        }

        [XmlAttribute("PlainText")]
        public int PlainText
        {
            get { return this.plainTextField; }
            set { this.plainTextField = value; }
        }

        [XmlIgnore]
        public bool PlainTextSpecified
        {
            get { return this.plainTextFieldSpecified; }
            set { this.plainTextFieldSpecified = value; }
        }

        [XmlAttribute("Date")]
        public int Date
        {
            get { return this.dateField; }
            set { this.dateField = value; }
        }

        [XmlIgnore]
        public bool DateSpecified
        {
            get { return this.dateFieldSpecified; }
            set { this.dateFieldSpecified = value; }
        }

        [XmlAttribute("Time")]
        public int Time
        {
            get { return this.timeField; }
            set { this.timeField = value; }
        }

        [XmlIgnore]
        public bool TimeSpecified
        {
            get { return this.timeFieldSpecified; }
            set { this.timeFieldSpecified = value; }
        }

        [XmlAttribute("DateAndTime")]
        public int DateAndTime
        {
            get { return this.dateAndTimeField; }
            set { this.dateAndTimeField = value; }
        }

        [XmlIgnore]
        public bool DateAndTimeSpecified
        {
            get { return this.dateAndTimeFieldSpecified; }
            set { this.dateAndTimeFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MaximumNumberOfOSDs";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Written unconditionally. For example, Total = 3 with every flag false writes just
            // Total plus any AnyAttr entries.
            writer.WriteAttributeString(null, "Total", writer.ToXml(this.totalField));
            // Each optional count is checked on its own. A count of 0 with its flag true is still
            // written, while a count of 5 with its flag false is dropped.
            if (this.imageFieldSpecified)
            {
                writer.WriteAttributeString(null, "Image", writer.ToXml(this.imageField));
            }
            if (this.plainTextFieldSpecified)
            {
                writer.WriteAttributeString(null, "PlainText", writer.ToXml(this.plainTextField));
            }
            if (this.dateFieldSpecified)
            {
                writer.WriteAttributeString(null, "Date", writer.ToXml(this.dateField));
            }
            if (this.timeFieldSpecified)
            {
                writer.WriteAttributeString(null, "Time", writer.ToXml(this.timeField));
            }
            if (this.dateAndTimeFieldSpecified)
            {
                writer.WriteAttributeString(null, "DateAndTime", writer.ToXml(this.dateAndTimeField));
            }
            // Extra attributes come after all declared ones.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A namespaced attribute skips the switch and falls through to AnyAttr, even when its
            // local name is one of the six.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Total":
                        // reader.ToInt32 parses the attribute text. Reading Total sets no flag
                        // because Total has none.
                        this.totalField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "Image":
                        this.imageField = reader.ToInt32(reader.AttributeValue);
                        this.imageFieldSpecified = true;
                        return true;
                    case "PlainText":
                        this.plainTextField = reader.ToInt32(reader.AttributeValue);
                        this.plainTextFieldSpecified = true;
                        return true;
                    case "Date":
                        this.dateField = reader.ToInt32(reader.AttributeValue);
                        this.dateFieldSpecified = true;
                        return true;
                    case "Time":
                        this.timeField = reader.ToInt32(reader.AttributeValue);
                        this.timeFieldSpecified = true;
                        return true;
                    case "DateAndTime":
                        this.dateAndTimeField = reader.ToInt32(reader.AttributeValue);
                        this.dateAndTimeFieldSpecified = true;
                        return true;
                }
            }
            // Every unmatched attribute is appended rather than rejected, and the method returns
            // true for all of them.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // AnyAttr is the only array this type grows while reading, so it is the only one
            // trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
