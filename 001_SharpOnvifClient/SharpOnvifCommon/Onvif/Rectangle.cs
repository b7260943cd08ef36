/*
 * Maps the ONVIF Rectangle type, whose four edges travel as optional XML attributes with no child
 * content. Each edge pairs a float with a Specified flag. WriteXmlAttributes emits an edge only
 * when its flag is set. ReadXmlAttribute stores the value and raises the flag together, so an edge
 * read in is written back out. Attributes with other names, or outside the empty namespace, are
 * not claimed here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Rectangle in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Rectangle", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Rectangle : XmlContract
    {
        private float bottomField;
        /// <summary>
        /// Defaults to false, so assigning bottom without also setting bottomSpecified leaves that
        /// edge out of the written XML.
        /// </summary>
        private bool bottomFieldSpecified;
        private float topField;
        private bool topFieldSpecified;
        private float rightField;
        private bool rightFieldSpecified;
        private float leftField;
        private bool leftFieldSpecified;

        [XmlAttribute("bottom")]
        public float bottom
        {
            get { return this.bottomField; }
            set { this.bottomField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of serializer-generated XML; it only gates whether the
        /// bottom attribute is emitted.
        /// </summary>
        [XmlIgnore]
        public bool bottomSpecified
        {
            get { return this.bottomFieldSpecified; }
            set { this.bottomFieldSpecified = value; }
        }

        [XmlAttribute("top")]
        public float top
        {
            get { return this.topField; }
            set { this.topField = value; }
        }

        [XmlIgnore]
        public bool topSpecified
        {
            get { return this.topFieldSpecified; }
            set { this.topFieldSpecified = value; }
        }

        [XmlAttribute("right")]
        public float right
        {
            get { return this.rightField; }
            set { this.rightField = value; }
        }

        [XmlIgnore]
        public bool rightSpecified
        {
            get { return this.rightFieldSpecified; }
            set { this.rightFieldSpecified = value; }
        }

        [XmlAttribute("left")]
        public float left
        {
            get { return this.leftField; }
            set { this.leftField = value; }
        }

        [XmlIgnore]
        public bool leftSpecified
        {
            get { return this.leftFieldSpecified; }
            set { this.leftFieldSpecified = value; }
        }

        protected override string XmlTypeName => "Rectangle";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes edges in the order bottom, top, right, left. Example: bottom = 0.5 with
        /// bottomSpecified true and the other flags false yields only a bottom attribute. An edge
        /// whose value is 0 but whose flag is set is still written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.bottomFieldSpecified)
            {
                writer.WriteAttributeString(null, "bottom", writer.ToXml(this.bottomField));
            }
            if (this.topFieldSpecified)
            {
                writer.WriteAttributeString(null, "top", writer.ToXml(this.topField));
            }
            if (this.rightFieldSpecified)
            {
                writer.WriteAttributeString(null, "right", writer.ToXml(this.rightField));
            }
            if (this.leftFieldSpecified)
            {
                writer.WriteAttributeString(null, "left", writer.ToXml(this.leftField));
            }
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes match. A bottom attribute in some namespace returns
            // false and leaves the field and its flag unchanged.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "bottom":
                        // The flag is raised only after ToSingle returns, so if conversion throws,
                        // bottomSpecified keeps its previous state.
                        this.bottomField = reader.ToSingle(reader.AttributeValue);
                        this.bottomFieldSpecified = true;
                        return true;
                    case "top":
                        this.topField = reader.ToSingle(reader.AttributeValue);
                        this.topFieldSpecified = true;
                        return true;
                    case "right":
                        this.rightField = reader.ToSingle(reader.AttributeValue);
                        this.rightFieldSpecified = true;
                        return true;
                    case "left":
                        this.leftField = reader.ToSingle(reader.AttributeValue);
                        this.leftFieldSpecified = true;
                        return true;
                }
            }
            // This type has no any-attribute array, so unmatched attributes are reported as
            // unhandled rather than kept.
            return false;
        }
    }
}
