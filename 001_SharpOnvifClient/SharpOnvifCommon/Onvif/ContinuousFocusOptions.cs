/*
 * Maps the ONVIF schema ContinuousFocusOptions element, whose only child, Speed, is a FloatRange
 * rather than a single float, so it is written and read as a nested object.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ContinuousFocusOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ContinuousFocusOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ContinuousFocusOptions : XmlContract
    {
        private FloatRange speedField;

        [XmlElement(Order = 0)]
        public FloatRange Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        protected override string XmlTypeName => "ContinuousFocusOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The last two arguments give the schema namespace and the type name FloatRange for
            // this nested element.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "FloatRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject is given a factory that creates a new FloatRange for this
                    // child, so each read replaces the previous Speed object instead of filling it
                    // in place.
                    this.speedField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            return false;
        }
    }
}
