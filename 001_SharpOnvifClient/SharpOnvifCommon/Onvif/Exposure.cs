/*
 * Maps an ONVIF exposure settings element to twelve typed fields and back through the XmlContract
 * overrides. WriteXmlContent makes one write call for each field, in the same sequence as the
 * XmlElement Order values, and zero or default values are not skipped. ReadXmlElement matches each
 * child by local name and namespace and fills one field per element. Enum values go through
 * EnumXml, floats through the reader's and writer's conversion helpers, and Window is read into a
 * nested Rectangle.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Exposure in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Exposure", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Exposure : XmlContract
    {
        /// <summary>
        /// These backing fields are what the overrides below read and write directly, so the
        /// property setters are not involved when XML is read or written.
        /// </summary>
        private ExposureMode modeField;
        private ExposurePriority priorityField;
        private Rectangle windowField;
        /// <summary>
        /// The nine float fields have no Specified flags. A float that never came from XML keeps 0
        /// and is still written out as an element.
        /// </summary>
        private float minExposureTimeField;
        private float maxExposureTimeField;
        private float minGainField;
        private float maxGainField;
        private float minIrisField;
        private float maxIrisField;
        private float exposureTimeField;
        private float gainField;
        private float irisField;

        [XmlElement(Order = 0)]
        public ExposureMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public ExposurePriority Priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }

        [XmlElement(Order = 2)]
        public Rectangle Window
        {
            get { return this.windowField; }
            set { this.windowField = value; }
        }

        [XmlElement(Order = 3)]
        public float MinExposureTime
        {
            get { return this.minExposureTimeField; }
            set { this.minExposureTimeField = value; }
        }

        [XmlElement(Order = 4)]
        public float MaxExposureTime
        {
            get { return this.maxExposureTimeField; }
            set { this.maxExposureTimeField = value; }
        }

        [XmlElement(Order = 5)]
        public float MinGain
        {
            get { return this.minGainField; }
            set { this.minGainField = value; }
        }

        [XmlElement(Order = 6)]
        public float MaxGain
        {
            get { return this.maxGainField; }
            set { this.maxGainField = value; }
        }

        [XmlElement(Order = 7)]
        public float MinIris
        {
            get { return this.minIrisField; }
            set { this.minIrisField = value; }
        }

        [XmlElement(Order = 8)]
        public float MaxIris
        {
            get { return this.maxIrisField; }
            set { this.maxIrisField = value; }
        }

        [XmlElement(Order = 9)]
        public float ExposureTime
        {
            get { return this.exposureTimeField; }
            set { this.exposureTimeField = value; }
        }

        [XmlElement(Order = 10)]
        public float Gain
        {
            get { return this.gainField; }
            set { this.gainField = value; }
        }

        [XmlElement(Order = 11)]
        public float Iris
        {
            get { return this.irisField; }
            set { this.irisField = value; }
        }

        /// <summary>
        /// Gives the same name and namespace as the XmlType attribute on the class. Changing one
        /// without the other would make them disagree.
        /// </summary>
        protected override string XmlTypeName => "Exposure";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes children in the fixed sequence Mode, Priority, Window, the min/max pairs, then
        /// ExposureTime, Gain and Iris, matching Order 0 to 11. Reordering these calls changes the
        /// element order in the output, even though ReadXmlElement accepts children in any order.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Priority", EnumXml.ToXml(this.priorityField));
            // Window is a complex type, so it goes through WriteElement with the Rectangle type
            // name instead of being converted to text.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Window", this.windowField, "http://www.onvif.org/ver10/schema", "Rectangle");
            // Every float is written unconditionally. For example, a freshly constructed Exposure
            // still emits MinExposureTime, with the text writer.ToXml produces for 0.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinExposureTime", writer.ToXml(this.minExposureTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxExposureTime", writer.ToXml(this.maxExposureTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinGain", writer.ToXml(this.minGainField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxGain", writer.ToXml(this.maxGainField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinIris", writer.ToXml(this.minIrisField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxIris", writer.ToXml(this.maxIrisField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ExposureTime", writer.ToXml(this.exposureTimeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Gain", writer.ToXml(this.gainField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Iris", writer.ToXml(this.irisField));
        }

        /// <summary>
        /// This runs for a single child element. The child is consumed, and true returned, only
        /// when its local name is one of the twelve known names and its namespace is the ONVIF
        /// schema namespace. Children may arrive in any order, and a repeated element overwrites
        /// the field set by the earlier one.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // break leaves the switch, not the method. A Mode element in a foreign
                    // namespace therefore skips ReadElementText and reaches the final return false
                    // without being read.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseExposureMode(reader.ReadElementText());
                    return true;
                case "Priority":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.priorityField = EnumXml.ParseExposurePriority(reader.ReadElementText());
                    return true;
                case "Window":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject gets a factory for a new Rectangle to hold the nested
                    // content. A second Window element replaces the first object rather than
                    // merging into it.
                    this.windowField = reader.ReadElementObject(() => new Rectangle());
                    return true;
                case "MinExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Float text is converted with reader.ToSingle. On the write side the matching
                    // call is writer.ToXml.
                    this.minExposureTimeField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MaxExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxExposureTimeField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MinGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minGainField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MaxGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxGainField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MinIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minIrisField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "MaxIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxIrisField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "ExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.exposureTimeField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Gain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.gainField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Iris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.irisField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // Reached for unknown names and for known names in another namespace. In both cases
            // this method has not read the element.
            return false;
        }
    }
}
