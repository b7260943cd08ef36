/*
 * Maps an exposure settings element with the same twelve children as Exposure, but ten of them are
 * optional. Each optional child has a bool Specified flag. WriteXmlContent emits the child only
 * while the flag is true, and ReadXmlElement sets the flag when the child is present. Mode and
 * Window have no flag and are always written. Each public setter changes only its own field, so a
 * caller must set both a value and its flag for the value to reach the output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Exposure20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Exposure20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Exposure20 : XmlContract
    {
        private ExposureMode modeField;
        private ExposurePriority priorityField;
        /// <summary>
        /// True when Priority is to be written. Reading a Priority child sets it to true, and
        /// nothing in the read path sets it back to false.
        /// </summary>
        private bool priorityFieldSpecified;
        private Rectangle windowField;
        private float minExposureTimeField;
        /// <summary>
        /// Each optional float is paired with a flag. While the flag is false the float is not
        /// written, so an unset 0 stays distinct from an explicit 0.
        /// </summary>
        private bool minExposureTimeFieldSpecified;
        private float maxExposureTimeField;
        private bool maxExposureTimeFieldSpecified;
        private float minGainField;
        private bool minGainFieldSpecified;
        private float maxGainField;
        private bool maxGainFieldSpecified;
        private float minIrisField;
        private bool minIrisFieldSpecified;
        private float maxIrisField;
        private bool maxIrisFieldSpecified;
        private float exposureTimeField;
        private bool exposureTimeFieldSpecified;
        private float gainField;
        private bool gainFieldSpecified;
        private float irisField;
        private bool irisFieldSpecified;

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

        /// <summary>
        /// Follows the XmlSerializer convention of a companion member named with the Specified
        /// suffix. XmlIgnore keeps the flag itself out of the serialized element list.
        /// </summary>
        [XmlIgnore]
        public bool PrioritySpecified
        {
            get { return this.priorityFieldSpecified; }
            set { this.priorityFieldSpecified = value; }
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

        [XmlIgnore]
        public bool MinExposureTimeSpecified
        {
            get { return this.minExposureTimeFieldSpecified; }
            set { this.minExposureTimeFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public float MaxExposureTime
        {
            get { return this.maxExposureTimeField; }
            set { this.maxExposureTimeField = value; }
        }

        [XmlIgnore]
        public bool MaxExposureTimeSpecified
        {
            get { return this.maxExposureTimeFieldSpecified; }
            set { this.maxExposureTimeFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public float MinGain
        {
            get { return this.minGainField; }
            // Setting MinGain alone leaves MinGainSpecified unchanged. For example, MinGain = 2
            // with the flag still false produces no MinGain element.
            set { this.minGainField = value; }
        }

        [XmlIgnore]
        public bool MinGainSpecified
        {
            get { return this.minGainFieldSpecified; }
            set { this.minGainFieldSpecified = value; }
        }

        [XmlElement(Order = 6)]
        public float MaxGain
        {
            get { return this.maxGainField; }
            set { this.maxGainField = value; }
        }

        [XmlIgnore]
        public bool MaxGainSpecified
        {
            get { return this.maxGainFieldSpecified; }
            set { this.maxGainFieldSpecified = value; }
        }

        [XmlElement(Order = 7)]
        public float MinIris
        {
            get { return this.minIrisField; }
            set { this.minIrisField = value; }
        }

        [XmlIgnore]
        public bool MinIrisSpecified
        {
            get { return this.minIrisFieldSpecified; }
            set { this.minIrisFieldSpecified = value; }
        }

        [XmlElement(Order = 8)]
        public float MaxIris
        {
            get { return this.maxIrisField; }
            set { this.maxIrisField = value; }
        }

        [XmlIgnore]
        public bool MaxIrisSpecified
        {
            get { return this.maxIrisFieldSpecified; }
            set { this.maxIrisFieldSpecified = value; }
        }

        [XmlElement(Order = 9)]
        public float ExposureTime
        {
            get { return this.exposureTimeField; }
            set { this.exposureTimeField = value; }
        }

        [XmlIgnore]
        public bool ExposureTimeSpecified
        {
            get { return this.exposureTimeFieldSpecified; }
            set { this.exposureTimeFieldSpecified = value; }
        }

        [XmlElement(Order = 10)]
        public float Gain
        {
            get { return this.gainField; }
            set { this.gainField = value; }
        }

        [XmlIgnore]
        public bool GainSpecified
        {
            get { return this.gainFieldSpecified; }
            set { this.gainFieldSpecified = value; }
        }

        [XmlElement(Order = 11)]
        public float Iris
        {
            get { return this.irisField; }
            set { this.irisField = value; }
        }

        [XmlIgnore]
        public bool IrisSpecified
        {
            get { return this.irisFieldSpecified; }
            set { this.irisFieldSpecified = value; }
        }

        protected override string XmlTypeName => "Exposure20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Always writes Mode first and Window third, and each optional child only when its flag is
        /// true, keeping Order 0 to 11. For an instance read from XML that held only Mode, Window
        /// and Gain, the output has exactly those three children, in that order.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // Priority sits between Mode and Window in the schema order, so its conditional write
            // has to stay in this position.
            if (this.priorityFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Priority", EnumXml.ToXml(this.priorityField));
            }
            // Window has no Specified flag, so WriteElement is called for it every time.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Window", this.windowField, "http://www.onvif.org/ver10/schema", "Rectangle");
            if (this.minExposureTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinExposureTime", writer.ToXml(this.minExposureTimeField));
            }
            if (this.maxExposureTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxExposureTime", writer.ToXml(this.maxExposureTimeField));
            }
            if (this.minGainFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinGain", writer.ToXml(this.minGainField));
            }
            if (this.maxGainFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxGain", writer.ToXml(this.maxGainField));
            }
            if (this.minIrisFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MinIris", writer.ToXml(this.minIrisField));
            }
            if (this.maxIrisFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaxIris", writer.ToXml(this.maxIrisField));
            }
            if (this.exposureTimeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "ExposureTime", writer.ToXml(this.exposureTimeField));
            }
            if (this.gainFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Gain", writer.ToXml(this.gainField));
            }
            if (this.irisFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Iris", writer.ToXml(this.irisField));
            }
        }

        /// <summary>
        /// Matches children the same way as Exposure: a child is consumed only when it has a known
        /// local name and the ONVIF schema namespace. Each optional branch stores the value and
        /// then sets its flag, so a value read from XML is written back on the next
        /// WriteXmlContent.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // break exits the switch, so an element in a foreign namespace falls through
                    // to return false without being read.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Mode has no flag. If no Mode child is read, the field keeps its default,
                    // AUTO, the first member of ExposureMode, and that value is still written.
                    this.modeField = EnumXml.ParseExposureMode(reader.ReadElementText());
                    return true;
                case "Priority":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.priorityField = EnumXml.ParseExposurePriority(reader.ReadElementText());
                    // The flag is set only after the parse and assignment succeed. If parsing
                    // throws, neither the field nor the flag changes.
                    this.priorityFieldSpecified = true;
                    return true;
                case "Window":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Window has no flag. The field is simply replaced by the Rectangle built from
                    // the factory.
                    this.windowField = reader.ReadElementObject(() => new Rectangle());
                    return true;
                case "MinExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated MinExposureTime overwrites the earlier value, and the flag is set
                    // to true again.
                    this.minExposureTimeField = reader.ToSingle(reader.ReadElementText());
                    this.minExposureTimeFieldSpecified = true;
                    return true;
                case "MaxExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxExposureTimeField = reader.ToSingle(reader.ReadElementText());
                    this.maxExposureTimeFieldSpecified = true;
                    return true;
                case "MinGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minGainField = reader.ToSingle(reader.ReadElementText());
                    this.minGainFieldSpecified = true;
                    return true;
                case "MaxGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxGainField = reader.ToSingle(reader.ReadElementText());
                    this.maxGainFieldSpecified = true;
                    return true;
                case "MinIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minIrisField = reader.ToSingle(reader.ReadElementText());
                    this.minIrisFieldSpecified = true;
                    return true;
                case "MaxIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxIrisField = reader.ToSingle(reader.ReadElementText());
                    this.maxIrisFieldSpecified = true;
                    return true;
                case "ExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.exposureTimeField = reader.ToSingle(reader.ReadElementText());
                    this.exposureTimeFieldSpecified = true;
                    return true;
                case "Gain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.gainField = reader.ToSingle(reader.ReadElementText());
                    this.gainFieldSpecified = true;
                    return true;
                case "Iris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.irisField = reader.ToSingle(reader.ReadElementText());
                    this.irisFieldSpecified = true;
                    return true;
            }
            // Unmatched elements leave every field and every flag untouched.
            return false;
        }
    }
}
