/*
 * Represents one color cluster: a Color, an optional float weight and a ColorCovariance, all as
 * schema-namespace child elements. WriteXmlContent emits Color, then Weight only when
 * WeightSpecified is true, then Covariance. ReadXmlElement parses the matching children into the
 * same fields and sets the weight flag when a Weight is read. Children it does not recognize are
 * left unhandled by returning false, since this type has no catch-all array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorDescriptorColorCluster in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorDescriptorColorCluster", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorDescriptorColorCluster : XmlContract
    {
        private Color colorField;
        private float weightField;
        /// <summary>
        /// Reading a Weight element sets this flag, but the Weight setter does not. Code that
        /// assigns Weight must also set WeightSpecified for the weight to be written.
        /// </summary>
        private bool weightFieldSpecified;
        private ColorCovariance covarianceField;

        [XmlElement(Order = 0)]
        public Color Color
        {
            get { return this.colorField; }
            set { this.colorField = value; }
        }

        [XmlElement(Order = 1)]
        public float Weight
        {
            get { return this.weightField; }
            set { this.weightField = value; }
        }

        [XmlIgnore]
        public bool WeightSpecified
        {
            get { return this.weightFieldSpecified; }
            set { this.weightFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public ColorCovariance Covariance
        {
            get { return this.covarianceField; }
            set { this.covarianceField = value; }
        }

        protected override string XmlTypeName => "ColorDescriptorColorCluster";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "Color");
            // Example: Weight=0.25 with WeightSpecified false writes only Color and Covariance.
            // With the flag true, a Weight element is written between them.
            if (this.weightFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Weight", writer.ToXml(this.weightField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Covariance", this.covarianceField, "http://www.onvif.org/ver10/schema", "ColorCovariance");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Color":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Color and Covariance are nested contracts, read through ReadElementObject
                    // with a factory that creates a new instance for each element.
                    this.colorField = reader.ReadElementObject(() => new Color());
                    return true;
                case "Weight":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.weightField = reader.ToSingle(reader.ReadElementText());
                    this.weightFieldSpecified = true;
                    return true;
                case "Covariance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.covarianceField = reader.ReadElementObject(() => new ColorCovariance());
                    return true;
            }
            return false;
        }
    }
}
