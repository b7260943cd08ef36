/*
 * Describes a geometric transformation as two Vector elements, Translate and Scale, plus an
 * optional extension object. Writing emits them in Order sequence and tags both vectors with the
 * Vector schema type. Reading builds each child through ReadElementObject with a fresh instance.
 * No unknown elements or attributes are stored, so there is no array to Trim and no EndXmlRead
 * override.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Transformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Transformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Transformation : XmlContract
    {
        /// <summary>
        /// Translate and Scale share the Vector type and are told apart only by element name, so
        /// the switch keys on the name, not the type.
        /// </summary>
        private Vector translateField;
        private Vector scaleField;
        private TransformationExtension extensionField;

        [XmlElement(Order = 0)]
        public Vector Translate
        {
            get { return this.translateField; }
            set { this.translateField = value; }
        }

        [XmlElement(Order = 1)]
        public Vector Scale
        {
            get { return this.scaleField; }
            set { this.scaleField = value; }
        }

        [XmlElement(Order = 2)]
        public TransformationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "Transformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Translate", this.translateField, "http://www.onvif.org/ver10/schema", "Vector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Scale", this.scaleField, "http://www.onvif.org/ver10/schema", "Vector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "TransformationExtension");
        }

        /// <summary>
        /// Returns false both for unlisted names and for a listed name in a foreign namespace. For
        /// example, a Scale element outside the ONVIF schema namespace leaves scaleField untouched.
        /// A repeated Translate or Scale replaces the earlier Vector.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Translate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.translateField = reader.ReadElementObject(() => new Vector());
                    return true;
                case "Scale":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.scaleField = reader.ReadElementObject(() => new Vector());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new TransformationExtension());
                    return true;
            }
            return false;
        }
    }
}
