/*
 * Maps the ONVIF SceneOrientation element to and from XML: a SceneOrientationMode and a free-text
 * Orientation. It overrides only element writing and reading. Attributes and end-of-read handling
 * are left to XmlContract.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SceneOrientation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SceneOrientation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SceneOrientation : XmlContract
    {
        private SceneOrientationMode modeField;
        private string orientationField;

        [XmlElement(Order = 0)]
        public SceneOrientationMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public string Orientation
        {
            get { return this.orientationField; }
            set { this.orientationField = value; }
        }

        protected override string XmlTypeName => "SceneOrientation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Mode has no Specified flag and is always written; an unset instance writes the
            // enum's first member, MANUAL.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // Orientation is plain text with no conversion, and it is passed to the writer even
            // when null.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Orientation", this.orientationField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // Matching a name in a foreign namespace is not enough; such an element leaves
                    // the switch and falls to return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseSceneOrientationMode(reader.ReadElementText());
                    return true;
                case "Orientation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.orientationField = reader.ReadElementText();
                    return true;
            }
            // Unknown children are not stored anywhere, because this type has no Any array to hold
            // them.
            return false;
        }
    }
}
