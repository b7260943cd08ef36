/*
 * Holds one candidate classification, a ClassType plus a float likelihood, and moves it to and
 * from ONVIF schema XML through the XmlContract hooks. WriteXmlContent emits Type and then
 * Likelihood as child elements in the order declared by the XmlElement attributes. ReadXmlElement
 * fills the same two fields back from matching children.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ClassDescriptorClassCandidate in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ClassDescriptorClassCandidate", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ClassDescriptorClassCandidate : XmlContract
    {
        private ClassType typeField;
        private float likelihoodField;

        [XmlElement(Order = 0)]
        public ClassType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public float Likelihood
        {
            get { return this.likelihoodField; }
            set { this.likelihoodField = value; }
        }

        protected override string XmlTypeName => "ClassDescriptorClassCandidate";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Both elements are written on every call because there is no Specified flag. A candidate
        /// that was never assigned therefore serializes as the enum's default member, Animal, with
        /// likelihood 0.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Likelihood", writer.ToXml(this.likelihoodField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // A Type element in another namespace breaks out of the switch and reaches
                    // return false, so it is not consumed here.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml.ParseClassType maps the element text to the enum, so its handling of
                    // unexpected text decides what this field receives.
                    this.typeField = EnumXml.ParseClassType(reader.ReadElementText());
                    return true;
                case "Likelihood":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.likelihoodField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
