/*
 * Data contract for the AbsoluteFocusOptions schema type, with two optional FloatRange children,
 * Position and Speed, read and written in that order through nested contracts. It keeps no unknown
 * content: for children it does not recognise, ReadXmlElement returns false and stores nothing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AbsoluteFocusOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AbsoluteFocusOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AbsoluteFocusOptions : XmlContract
    {
        private FloatRange positionField;
        private FloatRange speedField;

        [XmlElement(Order = 0)]
        public FloatRange Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        protected override string XmlTypeName => "AbsoluteFocusOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null range is omitted. FloatRange is the declared type, which decides whether
            // xsi:type is needed.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Position", this.positionField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "FloatRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The nested range is read by re-entering the reader, which returns null for
                    // an xsi:nil element.
                    this.positionField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.speedField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            return false;
        }
    }
}
