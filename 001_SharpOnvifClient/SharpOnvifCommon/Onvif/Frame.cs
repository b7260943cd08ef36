/*
 * Maps one metadata frame between XML and objects: PTZ status, a coordinate transformation, any
 * number of detected objects, an object tree, an extension, a scene image reference or inline
 * image data, and the UtcTime, Colorspace and Source attributes. WriteXmlAttributes and
 * WriteXmlContent produce the output, and the content method emits child elements in the order of
 * their Order values. ReadXmlAttribute and ReadXmlElement each handle one node. Known names in the
 * ONVIF schema namespace fill typed fields, and every other attribute or element goes through
 * reader.Append into anyAttrField or anyField. EndXmlRead finally passes the three appended arrays
 * to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Frame in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Frame", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Frame : XmlContract
    {
        private PTZStatus pTZStatusField;
        private Transformation transformationField;
        /// <summary>
        /// Starts null. It is passed by reference to reader.Append for each Object child in the
        /// schema namespace, then to reader.Trim in EndXmlRead.
        /// </summary>
        private OnvifObject[] objectField;
        private ObjectTree objectTreeField;
        private FrameExtension extensionField;
        private string sceneImageRefField;
        private byte[] sceneImageField;
        private XmlElement[] anyField;
        /// <summary>
        /// A plain DateTime with no Specified flag, so WriteXmlAttributes always writes it, even
        /// when it was never set; an unset frame writes default(DateTime) converted by
        /// writer.ToXml.
        /// </summary>
        private System.DateTime utcTimeField;
        private string colorspaceField;
        private string sourceField;
        /// <summary>
        /// Gathers attributes that are namespaced or are not UtcTime, Colorspace or Source, so
        /// WriteXmlAttributes can emit them again after the three known ones.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZStatus PTZStatus
        {
            get { return this.pTZStatusField; }
            set { this.pTZStatusField = value; }
        }

        [XmlElement(Order = 1)]
        public Transformation Transformation
        {
            get { return this.transformationField; }
            set { this.transformationField = value; }
        }

        [XmlElement("Object", Order = 2)]
        public OnvifObject[] Object
        {
            get { return this.objectField; }
            set { this.objectField = value; }
        }

        [XmlElement(Order = 3)]
        public ObjectTree ObjectTree
        {
            get { return this.objectTreeField; }
            set { this.objectTreeField = value; }
        }

        [XmlElement(Order = 4)]
        public FrameExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlElement(Order = 5)]
        public string SceneImageRef
        {
            get { return this.sceneImageRefField; }
            set { this.sceneImageRefField = value; }
        }

        [XmlElement(Order = 6)]
        public byte[] SceneImage
        {
            get { return this.sceneImageField; }
            set { this.sceneImageField = value; }
        }

        [XmlAnyElement(Order = 7)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("UtcTime")]
        public System.DateTime UtcTime
        {
            get { return this.utcTimeField; }
            set { this.utcTimeField = value; }
        }

        [XmlAttribute("Colorspace")]
        public string Colorspace
        {
            get { return this.colorspaceField; }
            set { this.colorspaceField = value; }
        }

        [XmlAttribute("Source")]
        public string Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Frame";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The three known attributes are written in a fixed order with no flag check, and the
            // collected extra attributes always come last.
            writer.WriteAttributeString(null, "UtcTime", writer.ToXml(this.utcTimeField));
            writer.WriteAttributeString(null, "Colorspace", this.colorspaceField);
            writer.WriteAttributeString(null, "Source", this.sourceField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes can match the three known names. A namespaced attribute
            // such as x:UtcTime skips the switch and is appended to anyAttrField instead of
            // setting utcTimeField.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "UtcTime":
                        // The text is parsed by reader.ToDateTime, while writing uses writer.ToXml
                        // on the same field.
                        this.utcTimeField = reader.ToDateTime(reader.AttributeValue);
                        return true;
                    case "Colorspace":
                        this.colorspaceField = reader.AttributeValue;
                        return true;
                    case "Source":
                        this.sourceField = reader.AttributeValue;
                        return true;
                }
            }
            // Reached by unknown names and by namespaced attributes; it returns true for these as
            // well, as the known cases do.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements go out in schema sequence, matching Order 0 to 7: PTZStatus,
            // Transformation, each Object, ObjectTree, Extension, SceneImageRef, SceneImage, then
            // the open Any elements.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZStatus", this.pTZStatusField, "http://www.onvif.org/ver10/schema", "PTZStatus");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Transformation", this.transformationField, "http://www.onvif.org/ver10/schema", "Transformation");
            // A null array writes no Object elements. Otherwise each item becomes its own sibling
            // Object element, so an array of three items writes three Object elements.
            if (this.objectField != null)
            {
                foreach (OnvifObject item in this.objectField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Object", item, "http://www.onvif.org/ver10/schema", "Object");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ObjectTree", this.objectTreeField, "http://www.onvif.org/ver10/schema", "ObjectTree");
            // The element name Extension is written with the type name FrameExtension, which is
            // the type ReadXmlElement builds for this element.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "FrameExtension");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SceneImageRef", this.sceneImageRefField);
            // The byte array becomes element text through writer.ToXml; ReadXmlElement reverses
            // this with reader.ToByteArray on the element text.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SceneImage", writer.ToXml(this.sceneImageField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each known name is accepted only in the ONVIF schema namespace. A matching local
            // name from another namespace hits break, falls to the catch-all below and leaves the
            // typed field untouched.
            switch (reader.LocalName)
            {
                case "PTZStatus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second PTZStatus element overwrites the first, because single-valued
                    // fields are assigned rather than appended.
                    this.pTZStatusField = reader.ReadElementObject(() => new PTZStatus());
                    return true;
                case "Transformation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.transformationField = reader.ReadElementObject(() => new Transformation());
                    return true;
                case "Object":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Object is the only repeated typed child here: each occurrence is passed to
                    // reader.Append on objectField instead of being assigned.
                    reader.Append(ref this.objectField, reader.ReadElementObject(() => new OnvifObject()));
                    return true;
                case "ObjectTree":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.objectTreeField = reader.ReadElementObject(() => new ObjectTree());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new FrameExtension());
                    return true;
                case "SceneImageRef":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sceneImageRefField = reader.ReadElementText();
                    return true;
                case "SceneImage":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sceneImageField = reader.ToByteArray(reader.ReadElementText());
                    return true;
            }
            // Catch-all for unknown elements and for foreign-namespace copies of known ones; these
            // go to anyField and also return true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the arrays grown through reader.Append are trimmed; the single-valued fields
            // need no final step.
            reader.Trim(ref this.objectField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
