/*
 * Maps the ONVIF schema ContinuousFocus element, which carries a single float Speed child; the
 * writer's ToXml converts it to text and the reader's ToSingle converts it back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ContinuousFocus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ContinuousFocus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ContinuousFocus : XmlContract
    {
        private float speedField;

        [XmlElement(Order = 0)]
        public float Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        protected override string XmlTypeName => "ContinuousFocus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Speed", writer.ToXml(this.speedField));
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
                    // Speed is stored exactly as ToSingle parses it, with no range check here. A
                    // child called Speed in another namespace falls through to return false, and
                    // the field is left as it was.
                    this.speedField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
