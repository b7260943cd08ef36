/*
 * Converts VideoSourceConfigurationOptionsExtension2 to and from XML. It holds a list of
 * SceneOrientationMode enum values carried as element text, plus a catch-all element array. Enum
 * values pass through EnumXml in both directions. Both arrays are grown with Append during reading
 * and passed to Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfigurationOptionsExtension2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfigurationOptionsExtension2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfigurationOptionsExtension2 : XmlContract
    {
        /// <summary>
        /// Null until the first SceneOrientationMode element is read or the array is assigned. A
        /// null array writes no elements.
        /// </summary>
        private SceneOrientationMode[] sceneOrientationModeField;
        private XmlElement[] anyField;

        [XmlElement("SceneOrientationMode", Order = 0)]
        public SceneOrientationMode[] SceneOrientationMode
        {
            get { return this.sceneOrientationModeField; }
            set { this.sceneOrientationModeField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfigurationOptionsExtension2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.sceneOrientationModeField != null)
            {
                foreach (SceneOrientationMode item in this.sceneOrientationModeField)
                {
                    // Each enum value becomes its own element, with the text produced by
                    // EnumXml.ToXml.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "SceneOrientationMode", EnumXml.ToXml(item));
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SceneOrientationMode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Parses the element text with EnumXml and adds the result, so repeated
                    // elements build the list in document order.
                    reader.Append(ref this.sceneOrientationModeField, EnumXml.ParseSceneOrientationMode(reader.ReadElementText()));
                    return true;
            }
            // Always consumes the element. Anything other than a SceneOrientationMode element in
            // the ONVIF namespace is kept as raw XML.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after the last child element, on both arrays filled by Append.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.sceneOrientationModeField);
            reader.Trim(ref this.anyField);
        }
    }
}
