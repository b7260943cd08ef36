/*
 * Describes which image stabilization settings a device supports, mapped to and from XML. Mode is
 * a list of allowed modes, written as one Mode element per entry. Level is a FloatRange object,
 * and an extension block and extra attributes pass through. Reading fills repeated Mode elements
 * one at a time, and EndXmlRead passes both arrays to reader.Trim once every child and attribute
 * has been read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImageStabilizationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImageStabilizationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImageStabilizationOptions : XmlContract
    {
        /// <summary>
        /// Unlike ImageStabilization.Mode, this is an array: a device reporting OFF and AUTO gives
        /// two Mode elements and two entries.
        /// </summary>
        private ImageStabilizationMode[] modeField;
        private FloatRange levelField;
        private ImageStabilizationOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Mode", Order = 0)]
        public ImageStabilizationMode[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        [XmlElement(Order = 2)]
        public ImageStabilizationOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ImageStabilizationOptions";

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
            // A null array writes no Mode element at all; otherwise each entry becomes its own
            // Mode element.
            if (this.modeField != null)
            {
                foreach (ImageStabilizationMode item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(item));
                }
            }
            // Level is a FloatRange object, not a float, so it goes through WriteElement with the
            // FloatRange type name.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Level", this.levelField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImageStabilizationOptionsExtension");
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
                    // Each Mode element is parsed to the enum and passed with the array by ref to
                    // reader.Append, so repeated Mode elements build the list instead of
                    // overwriting it.
                    reader.Append(ref this.modeField, EnumXml.ParseImageStabilizationMode(reader.ReadElementText()));
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A fresh FloatRange is built by the lambda and filled from the element.
                    this.levelField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImageStabilizationOptionsExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays grown by Append during reading are passed to Trim here.
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
