/*
 * Holds mask capability limits and maps them to and from XML in the ver20 media namespace, using
 * explicit read and write hooks alongside the System.Xml.Serialization attributes. Writing emits
 * the optional RectangleOnly and SingleColorOnly attributes only when their Specified flags are
 * set. It then writes the MaxMasks, MaxPoints, Types and Color elements in schema order, followed
 * by any extra elements. Reading dispatches each attribute and child element by local name and
 * namespace, and sends unrecognised ones into the AnyAttr and Any arrays. The Append calls that
 * grow Types, Any and AnyAttr during a read are paired with Trim calls in EndXmlRead.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class MaskOptions : XmlContract
    {
        /// <summary>
        /// MaxMasks and MaxPoints have no Specified flag, so they are written on every call, as 0
        /// when never assigned.
        /// </summary>
        private int maxMasksField;

        private int maxPointsField;

        /// <summary>
        /// Holds one entry per repeated Types element; a null array writes no Types elements.
        /// </summary>
        private string[] typesField;

        private ColorOptions colorField;

        private System.Xml.XmlElement[] anyField;

        private bool rectangleOnlyField;

        /// <summary>
        /// Set to true whenever RectangleOnly is read; assigning RectangleOnly alone leaves it
        /// false, so RectangleOnly = true without RectangleOnlySpecified = true produces no
        /// attribute on write.
        /// </summary>
        private bool rectangleOnlyFieldSpecified;

        private bool singleColorOnlyField;

        /// <summary>
        /// Same rule as the rectangle flag: while this is false, SingleColorOnly is never written.
        /// </summary>
        private bool singleColorOnlyFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int MaxMasks
        {
            get
            {
                return this.maxMasksField;
            }
            set
            {
                this.maxMasksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxPoints
        {
            get
            {
                return this.maxPointsField;
            }
            set
            {
                this.maxPointsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Types", Order=2)]
        public string[] Types
        {
            get
            {
                return this.typesField;
            }
            set
            {
                this.typesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ColorOptions Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RectangleOnly
        {
            get
            {
                return this.rectangleOnlyField;
            }
            set
            {
                this.rectangleOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RectangleOnlySpecified
        {
            get
            {
                return this.rectangleOnlyFieldSpecified;
            }
            set
            {
                this.rectangleOnlyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SingleColorOnly
        {
            get
            {
                return this.singleColorOnlyField;
            }
            set
            {
                this.singleColorOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SingleColorOnlySpecified
        {
            get
            {
                return this.singleColorOnlyFieldSpecified;
            }
            set
            {
                this.singleColorOnlyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName => "MaskOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// Named attributes are written unqualified (null namespace) first, and any captured extra
        /// attributes are emitted after them.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.rectangleOnlyFieldSpecified)
            {
                writer.WriteAttributeString(null, "RectangleOnly", writer.ToXml(this.rectangleOnlyField));
            }

            if (this.singleColorOnlyFieldSpecified)
            {
                writer.WriteAttributeString(null, "SingleColorOnly", writer.ToXml(this.singleColorOnlyField));
            }

            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "MaxMasks", writer.ToXml(this.maxMasksField));
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "MaxPoints", writer.ToXml(this.maxPointsField));

            // Each array entry becomes its own Types element in array order; an empty array writes
            // none, the same as null.
            if (this.typesField != null)
            {
                for (int i = 0; i < this.typesField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Types", this.typesField[i]);
                }
            }

            // The last two arguments name the type as ColorOptions in the ver10 schema namespace,
            // which differs from the element's own ver20 namespace.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "ColorOptions");
            // Extra elements kept from a read go last, after Color, matching schema order 4.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Only unqualified attributes match, so a RectangleOnly attribute carrying a
                // namespace falls through to AnyAttr. Reading also sets the Specified flag, so a
                // read-then-write round trip keeps the attribute.
                case "RectangleOnly" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.rectangleOnlyField = reader.ToBoolean(reader.AttributeValue);
                    this.rectangleOnlyFieldSpecified = true;
                    return true;
                }

                case "SingleColorOnly" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.singleColorOnlyField = reader.ToBoolean(reader.AttributeValue);
                    this.singleColorOnlyFieldSpecified = true;
                    return true;
                }
            }

            // Every attribute not matched above is kept rather than rejected, and returning true
            // marks it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Element names match only in the ver20 media namespace; a repeated MaxMasks
                // overwrites the earlier value, so the last one wins.
                case "MaxMasks" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.maxMasksField = reader.ToInt32(reader.ReadElementText());
                    return true;
                }

                case "MaxPoints" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.maxPointsField = reader.ToInt32(reader.ReadElementText());
                    return true;
                }

                case "Types" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // Types repeats, so each occurrence is appended in document order; for
                    // example, two Types elements yield a two-entry array.
                    reader.Append(ref this.typesField, reader.ReadElementText());
                    return true;
                }

                case "Color" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // A fresh ColorOptions is built for each Color element, replacing any earlier
                    // one.
                    this.colorField = reader.ReadElementObject(() => new ColorOptions());
                    return true;
                }
            }

            // Unknown elements, including known names in another namespace, are collected into Any
            // instead of failing the read.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on each array that Append filled during the read; an array added to the
            // read hooks needs a matching call here.
            reader.Trim(ref this.typesField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
