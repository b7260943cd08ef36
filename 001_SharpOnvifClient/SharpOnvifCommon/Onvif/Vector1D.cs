/*
 * Maps the ONVIF schema Vector1D type: a single float x plus a space string, both carried as XML
 * attributes. Unlike Vector there are no Specified flags. WriteXmlAttributes therefore emits x on
 * every write, 0 included, and hands space to the writer as it stands, null included.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Vector1D in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Vector1D", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Vector1D : XmlContract
    {
        private float xField;
        private string spaceField;

        [XmlAttribute("x")]
        public float x
        {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [XmlAttribute("space")]
        public string space
        {
            get { return this.spaceField; }
            set { this.spaceField = value; }
        }

        protected override string XmlTypeName => "Vector1D";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "x", writer.ToXml(this.xField));
            writer.WriteAttributeString(null, "space", this.spaceField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Attributes with a namespace, and any unqualified name other than x or space, are not
            // consumed; the method returns false for them.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "x":
                        // Reading x does not depend on space, so the two attributes may arrive in
                        // either order.
                        this.xField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "space":
                        this.spaceField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }
    }
}
