/*
 * Maps the PTZ configuration options: supported coordinate spaces, a timeout range, pan/tilt
 * direction options, a further extension level, a list of ramp numbers carried in one attribute,
 * and leftover elements and attributes as raw XML. Named children are matched by local name in the
 * ONVIF schema namespace and built through reader.ReadElementObject. Anything else is appended to
 * the raw collections. The ramp list is converted between an int array and a single attribute
 * string by the writer's JoinList and the reader's SplitList.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZConfigurationOptions : XmlContract
    {
        private PTZSpaces spacesField;
        private DurationRange pTZTimeoutField;
        private PTControlDirectionOptions pTControlDirectionField;
        private PTZConfigurationOptions2 extensionField;
        /// <summary>
        /// Ramp numbers are held as an int array and serialized as one list-valued attribute, not
        /// as separate elements.
        /// </summary>
        private int[] pTZRampsField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZSpaces Spaces
        {
            get { return this.spacesField; }
            set { this.spacesField = value; }
        }

        [XmlElement(Order = 1)]
        public DurationRange PTZTimeout
        {
            get { return this.pTZTimeoutField; }
            set { this.pTZTimeoutField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 3)]
        public PTControlDirectionOptions PTControlDirection
        {
            get { return this.pTControlDirectionField; }
            set { this.pTControlDirectionField = value; }
        }

        [XmlElement(Order = 4)]
        public PTZConfigurationOptions2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("PTZRamps")]
        public int[] PTZRamps
        {
            get { return this.pTZRampsField; }
            set { this.pTZRampsField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "PTZConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each int becomes text through writer.ToXml, and the pieces are joined by JoinList. A
            // null array passes null as the attribute value instead of reaching Array.ConvertAll,
            // which throws on a null array.
            writer.WriteAttributeString(null, "PTZRamps", (this.pTZRampsField == null ? null : writer.JoinList(Array.ConvertAll(this.pTZRampsField, writer.ToXml))));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "PTZRamps":
                        // SplitList breaks the attribute text into items, and each item is
                        // converted with reader.ToInt32. The result replaces any earlier array.
                        // Example: text that SplitList yields as three items becomes a
                        // three-element int array. PTZRamps is recognised only when unqualified.
                        this.pTZRampsField = Array.ConvertAll(reader.SplitList(reader.AttributeValue), reader.ToInt32);
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Any is written between PTZTimeout and PTControlDirection, following Order 2. Reading
        /// collects raw elements wherever they appear, so after a round trip they all sit in that
        /// slot.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Spaces", this.spacesField, "http://www.onvif.org/ver10/schema", "PTZSpaces");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZTimeout", this.pTZTimeoutField, "http://www.onvif.org/ver10/schema", "DurationRange");
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTControlDirection", this.pTControlDirectionField, "http://www.onvif.org/ver10/schema", "PTControlDirectionOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZConfigurationOptions2");
        }

        /// <summary>
        /// Unclaimed children, including a known name in another namespace, reach the Append call
        /// after the switch, so every child element is consumed and the method returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Spaces":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.spacesField = reader.ReadElementObject(() => new PTZSpaces());
                    return true;
                case "PTZTimeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZTimeoutField = reader.ReadElementObject(() => new DurationRange());
                    return true;
                case "PTControlDirection":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTControlDirectionField = reader.ReadElementObject(() => new PTControlDirectionOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZConfigurationOptions2());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Trims both raw collections after reading; the ramp array is not passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
