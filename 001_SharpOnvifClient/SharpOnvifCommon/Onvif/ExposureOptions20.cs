/*
 * Maps an exposure options element made of two lists of enum values, Mode and Priority, and nine
 * FloatRange children. WriteXmlContent emits one Mode or Priority element per array item, then
 * each range in Order sequence. ReadXmlElement passes each Mode and Priority child to
 * reader.Append on its array and assigns the ranges directly. EndXmlRead then calls reader.Trim on
 * the two arrays built during reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ExposureOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ExposureOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ExposureOptions20 : XmlContract
    {
        /// <summary>
        /// Mode and Priority are arrays because their elements may repeat. XmlElement with a name
        /// on an array property makes each item its own element, with no wrapper element around
        /// them.
        /// </summary>
        private ExposureMode[] modeField;
        private ExposurePriority[] priorityField;
        /// <summary>
        /// The ranges are nested objects, so there are no float fields and no Specified flags here.
        /// A range that was never read is a null reference.
        /// </summary>
        private FloatRange minExposureTimeField;
        private FloatRange maxExposureTimeField;
        private FloatRange minGainField;
        private FloatRange maxGainField;
        private FloatRange minIrisField;
        private FloatRange maxIrisField;
        private FloatRange exposureTimeField;
        private FloatRange gainField;
        private FloatRange irisField;

        [XmlElement("Mode", Order = 0)]
        public ExposureMode[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement("Priority", Order = 1)]
        public ExposurePriority[] Priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange MinExposureTime
        {
            get { return this.minExposureTimeField; }
            set { this.minExposureTimeField = value; }
        }

        [XmlElement(Order = 3)]
        public FloatRange MaxExposureTime
        {
            get { return this.maxExposureTimeField; }
            set { this.maxExposureTimeField = value; }
        }

        [XmlElement(Order = 4)]
        public FloatRange MinGain
        {
            get { return this.minGainField; }
            set { this.minGainField = value; }
        }

        [XmlElement(Order = 5)]
        public FloatRange MaxGain
        {
            get { return this.maxGainField; }
            set { this.maxGainField = value; }
        }

        [XmlElement(Order = 6)]
        public FloatRange MinIris
        {
            get { return this.minIrisField; }
            set { this.minIrisField = value; }
        }

        [XmlElement(Order = 7)]
        public FloatRange MaxIris
        {
            get { return this.maxIrisField; }
            set { this.maxIrisField = value; }
        }

        [XmlElement(Order = 8)]
        public FloatRange ExposureTime
        {
            get { return this.exposureTimeField; }
            set { this.exposureTimeField = value; }
        }

        [XmlElement(Order = 9)]
        public FloatRange Gain
        {
            get { return this.gainField; }
            set { this.gainField = value; }
        }

        [XmlElement(Order = 10)]
        public FloatRange Iris
        {
            get { return this.irisField; }
            set { this.irisField = value; }
        }

        protected override string XmlTypeName => "ExposureOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Emits the two lists first, then the nine ranges, matching Order 0 to 10. Reordering
        /// these calls changes the output order.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Mode element, and an empty array writes none either. For
            // {AUTO, MANUAL}, two Mode elements are written in array order.
            if (this.modeField != null)
            {
                foreach (ExposureMode item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(item));
                }
            }
            if (this.priorityField != null)
            {
                foreach (ExposurePriority item in this.priorityField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Priority", EnumXml.ToXml(item));
                }
            }
            // Each range is passed to WriteElement with the FloatRange type name on every call,
            // whether or not it was set. Handling of a null range is left to WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MinExposureTime", this.minExposureTimeField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MaxExposureTime", this.maxExposureTimeField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MinGain", this.minGainField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MaxGain", this.maxGainField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MinIris", this.minIrisField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MaxIris", this.maxIrisField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ExposureTime", this.exposureTimeField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Gain", this.gainField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Iris", this.irisField, "http://www.onvif.org/ver10/schema", "FloatRange");
        }

        /// <summary>
        /// Matches children by local name and the ONVIF schema namespace. List children are
        /// accumulated into their arrays, while range children replace their field.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Mode child is passed to Append together with the field by reference.
                    // Mode AUTO followed by Mode MANUAL means two Append calls, in document order.
                    // Trim runs on the array later, in EndXmlRead.
                    reader.Append(ref this.modeField, EnumXml.ParseExposureMode(reader.ReadElementText()));
                    return true;
                case "Priority":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Priority children are collected the same way as Mode, into their own array.
                    reader.Append(ref this.priorityField, EnumXml.ParseExposurePriority(reader.ReadElementText()));
                    return true;
                case "MinExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated range element replaces the earlier FloatRange object instead of
                    // being merged with it.
                    this.minExposureTimeField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "MaxExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxExposureTimeField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "MinGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minGainField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "MaxGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxGainField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "MinIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minIrisField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "MaxIris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxIrisField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "ExposureTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.exposureTimeField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Gain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.gainField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Iris":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.irisField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            // Reached for unknown names and for known names in other namespaces. This method has
            // not read the element.
            return false;
        }

        /// <summary>
        /// Only the two arrays filled through Append are trimmed. The range fields are assigned
        /// directly and need no final step.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.priorityField);
        }
    }
}
