/*
 * Maps the ONVIF RelativeFocusOptions20 type, which holds two FloatRange children, Distance and
 * Speed. WriteXmlContent hands each object to WriteElement with the FloatRange type name, in
 * schema order: Distance, then Speed. ReadXmlElement builds each one from its element through
 * ReadElementObject, using a factory for a new FloatRange. There are no Specified flags or
 * extension arrays, so unknown or foreign-namespace elements make ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelativeFocusOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RelativeFocusOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RelativeFocusOptions20 : XmlContract
    {
        private FloatRange distanceField;
        private FloatRange speedField;

        [XmlElement(Order = 0)]
        public FloatRange Distance
        {
            get { return this.distanceField; }
            set { this.distanceField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        protected override string XmlTypeName => "RelativeFocusOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both ranges are passed to WriteElement whether or not they were ever assigned.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Distance", this.distanceField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "FloatRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Distance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory supplies the instance to fill. Because the result is assigned, a
                    // second Distance element overwrites the first rather than merging into it.
                    this.distanceField = reader.ReadElementObject(() => new FloatRange());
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
