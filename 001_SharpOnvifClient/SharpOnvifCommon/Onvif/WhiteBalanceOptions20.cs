/*
 * Converts WhiteBalanceOptions20 to and from XML. It holds a list of WhiteBalanceMode values
 * carried as element text, two FloatRange children named YrGain and YbGain, and an optional
 * extension. Modes are added one element at a time during reading and the array is passed to Trim
 * in EndXmlRead. This type has no attribute or element catch-all, so unmatched children are
 * reported as not handled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WhiteBalanceOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("WhiteBalanceOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class WhiteBalanceOptions20 : XmlContract
    {
        /// <summary>
        /// Holds every mode read from the XML. Two Mode elements, AUTO and MANUAL, give a two-entry
        /// array in that order.
        /// </summary>
        private WhiteBalanceMode[] modeField;
        /// <summary>
        /// Holds one FloatRange, built by its own contract. A repeated YrGain element replaces it,
        /// and ybGainField behaves the same way.
        /// </summary>
        private FloatRange yrGainField;
        private FloatRange ybGainField;
        private WhiteBalanceOptions20Extension extensionField;

        [XmlElement("Mode", Order = 0)]
        public WhiteBalanceMode[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange YrGain
        {
            get { return this.yrGainField; }
            set { this.yrGainField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange YbGain
        {
            get { return this.ybGainField; }
            set { this.ybGainField = value; }
        }

        [XmlElement(Order = 3)]
        public WhiteBalanceOptions20Extension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "WhiteBalanceOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes the modes first, then YrGain, YbGain and Extension, following the Order values.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Mode elements. An empty array also writes none.
            if (this.modeField != null)
            {
                foreach (WhiteBalanceMode item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "YrGain", this.yrGainField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "YbGain", this.ybGainField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "WhiteBalanceOptions20Extension");
        }

        /// <summary>
        /// A known name in a foreign namespace leaves the switch and reaches the false return, like
        /// an unknown name.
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
                    // Each Mode element's text is parsed by EnumXml and added, so the list keeps
                    // document order.
                    reader.Append(ref this.modeField, EnumXml.ParseWhiteBalanceMode(reader.ReadElementText()));
                    return true;
                case "YrGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.yrGainField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "YbGain":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.ybGainField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new WhiteBalanceOptions20Extension());
                    return true;
            }
            // Reports the element as not handled, since no Any array exists here for unknown
            // children.
            return false;
        }

        /// <summary>
        /// Only the mode array is grown by Append, so it is the only array passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.modeField);
        }
    }
}
