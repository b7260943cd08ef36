/*
 * Converts VideoSourceConfigurationExtension2 to and from XML. It holds any number of
 * LensDescription children, one SceneOrientation and a catch-all array of other elements. While
 * reading, LensDescription entries and unmatched elements are added to arrays one element per
 * call. EndXmlRead then runs Trim on both arrays after the last child has been read. On output,
 * the lens entries come first, then the orientation, then the raw elements, in Order sequence.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfigurationExtension2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfigurationExtension2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfigurationExtension2 : XmlContract
    {
        /// <summary>
        /// Stays null until a LensDescription is read or assigned. The write loop skips the whole
        /// block when it is null.
        /// </summary>
        private LensDescription[] lensDescriptionField;
        private SceneOrientation sceneOrientationField;
        private XmlElement[] anyField;

        [XmlElement("LensDescription", Order = 0)]
        public LensDescription[] LensDescription
        {
            get { return this.lensDescriptionField; }
            set { this.lensDescriptionField = value; }
        }

        [XmlElement(Order = 1)]
        public SceneOrientation SceneOrientation
        {
            get { return this.sceneOrientationField; }
            set { this.sceneOrientationField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfigurationExtension2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no LensDescription elements. Two entries write two sibling
            // elements with the same name.
            if (this.lensDescriptionField != null)
            {
                foreach (LensDescription item in this.lensDescriptionField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "LensDescription", item, "http://www.onvif.org/ver10/schema", "LensDescription");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SceneOrientation", this.sceneOrientationField, "http://www.onvif.org/ver10/schema", "SceneOrientation");
            // Raw elements kept from reading go out last, after the typed children. A round trip
            // therefore moves unknown elements to the end.
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Always returns true. A name that does not match, or a matching name in the wrong
        /// namespace, falls through to the catch-all and is kept as a raw element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "LensDescription":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each LensDescription element adds one entry. Three such children read in
                    // turn give an array of three in document order.
                    reader.Append(ref this.lensDescriptionField, reader.ReadElementObject(() => new LensDescription()));
                    return true;
                case "SceneOrientation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sceneOrientationField = reader.ReadElementObject(() => new SceneOrientation());
                    return true;
            }
            // Reached by a break as well as by an unknown name. For example, a SceneOrientation
            // element from another namespace ends up here and not in sceneOrientationField.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after every child has gone through ReadXmlElement. It covers the two arrays that
        /// Append grows.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.lensDescriptionField);
            reader.Trim(ref this.anyField);
        }
    }
}
