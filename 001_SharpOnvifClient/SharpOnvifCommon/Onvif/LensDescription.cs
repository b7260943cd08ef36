/*
 * Reads and writes a lens description: an optional offset, any number of projection points, an X
 * factor, open-content elements, and a FocalLength attribute whose presence is tracked by a
 * separate flag. The attribute side is paired: FocalLength is written only when its flag is set,
 * reading an unqualified FocalLength sets the flag, and all other attributes go to AnyAttr. Child
 * elements are written in Order sequence and read by name and namespace, with anything unmatched
 * kept in Any, so both read hooks always return true. The three arrays are passed to Trim once
 * reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LensDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LensDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LensDescription : XmlContract
    {
        private LensOffset offsetField;
        private LensProjection[] projectionField;
        /// <summary>
        /// This field has no specified flag, so it is always written; an instance that never set it
        /// emits the float default of 0.
        /// </summary>
        private float xFactorField;
        private float focalLengthField;
        /// <summary>
        /// A float cannot be null, so this flag alone records whether FocalLength was present.
        /// While it is false, the attribute is omitted even when FocalLength is nonzero.
        /// </summary>
        private bool focalLengthFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public LensOffset Offset
        {
            get { return this.offsetField; }
            set { this.offsetField = value; }
        }

        [XmlElement("Projection", Order = 1)]
        public LensProjection[] Projection
        {
            get { return this.projectionField; }
            set { this.projectionField = value; }
        }

        [XmlElement(Order = 2)]
        public float XFactor
        {
            get { return this.xFactorField; }
            set { this.xFactorField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("FocalLength")]
        public float FocalLength
        {
            get { return this.focalLengthField; }
            set { this.focalLengthField = value; }
        }

        [XmlIgnore]
        public bool FocalLengthSpecified
        {
            get { return this.focalLengthFieldSpecified; }
            set { this.focalLengthFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "LensDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.focalLengthFieldSpecified)
            {
                // A null namespace writes the attribute unqualified, which is the only form
                // ReadXmlAttribute recognizes as FocalLength.
                writer.WriteAttributeString(null, "FocalLength", writer.ToXml(this.focalLengthField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes can be FocalLength, so a FocalLength in some namespace
            // is stored in AnyAttr instead. The match is case-sensitive, so a lowercase
            // focallength also ends up in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "FocalLength":
                        // The flag is set only after the parsed value is assigned, so if ToSingle
                        // throws, the flag is left unchanged.
                        this.focalLengthField = reader.ToSingle(reader.AttributeValue);
                        this.focalLengthFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Offset is passed to WriteElement even when null, and always before Projection and
            // XFactor to match the Order values.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Offset", this.offsetField, "http://www.onvif.org/ver10/schema", "LensOffset");
            if (this.projectionField != null)
            {
                foreach (LensProjection item in this.projectionField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Projection", item, "http://www.onvif.org/ver10/schema", "LensProjection");
                }
            }
            // Unlike FocalLength, XFactor is written unconditionally.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XFactor", writer.ToXml(this.xFactorField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Offset":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.offsetField = reader.ReadElementObject(() => new LensOffset());
                    return true;
                case "Projection":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.projectionField, reader.ReadElementObject(() => new LensProjection()));
                    return true;
                case "XFactor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is parsed with the same ToSingle used for attributes.
                    this.xFactorField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // Unmatched names, and known names in a foreign namespace, are kept as raw elements
            // and written after XFactor. An unknown element read before Offset therefore comes
            // back after XFactor.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Offset holds a single value and needs no trim; only the three arrays built through
            // Append are passed here.
            reader.Trim(ref this.projectionField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
