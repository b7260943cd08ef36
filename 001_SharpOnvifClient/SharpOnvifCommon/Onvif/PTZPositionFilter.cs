/*
 * Maps an ONVIF PTZPositionFilter: a minimum and a maximum PTZVector, an EnterOrExit boolean, and
 * open-ended extra elements and attributes. WriteXmlContent emits MinPosition, MaxPosition and
 * EnterOrExit in that order, followed by the extras. ReadXmlElement builds each vector through
 * reader.ReadElementObject and parses the boolean with reader.ToBoolean. Any child that does not
 * match one of those three names in the schema namespace goes into Any, so the method accepts
 * every child.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPositionFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPositionFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPositionFilter : XmlContract
    {
        /// <summary>
        /// Both bounds use the same PTZVector type and are read independently; nothing here checks
        /// that both are present or how they compare.
        /// </summary>
        private PTZVector minPositionField;
        private PTZVector maxPositionField;
        /// <summary>
        /// Has no Specified flag, so false is written out explicitly rather than omitted.
        /// </summary>
        private bool enterOrExitField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZVector MinPosition
        {
            get { return this.minPositionField; }
            set { this.minPositionField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZVector MaxPosition
        {
            get { return this.maxPositionField; }
            set { this.maxPositionField = value; }
        }

        [XmlElement(Order = 2)]
        public bool EnterOrExit
        {
            get { return this.enterOrExitField; }
            set { this.enterOrExitField = value; }
        }

        [XmlAnyElement(Order = 3)]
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

        protected override string XmlTypeName => "PTZPositionFilter";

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
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MinPosition", this.minPositionField, "http://www.onvif.org/ver10/schema", "PTZVector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MaxPosition", this.maxPositionField, "http://www.onvif.org/ver10/schema", "PTZVector");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "EnterOrExit", writer.ToXml(this.enterOrExitField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MinPosition":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second MinPosition in the input replaces the first, because the field is
                    // simply reassigned.
                    this.minPositionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
                case "MaxPosition":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxPositionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
                case "EnterOrExit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.enterOrExitField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Catches unmatched names and known names in a foreign namespace, and returns true, so
            // no child is rejected.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both extra arrays are passed to reader.Trim by reference.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
