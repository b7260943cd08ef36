/*
 * Maps the frame extension element, which holds an optional MotionInCells result and a further
 * FrameExtension2 extension. Unlike its neighbours it has no open Any array. Writing emits exactly
 * MotionInCells and then Extension, and reading fills only these two fields, so the class needs no
 * EndXmlRead step.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FrameExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FrameExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FrameExtension : XmlContract
    {
        private MotionInCells motionInCellsField;
        private FrameExtension2 extensionField;

        [XmlElement(Order = 0)]
        public MotionInCells MotionInCells
        {
            get { return this.motionInCellsField; }
            set { this.motionInCellsField = value; }
        }

        [XmlElement(Order = 1)]
        public FrameExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "FrameExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MotionInCells", this.motionInCellsField, "http://www.onvif.org/ver10/schema", "MotionInCells");
            // Written under the element name Extension with the type name FrameExtension2, the
            // same type ReadXmlElement constructs for it.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "FrameExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MotionInCells":
                    // A known name from another namespace breaks out to the false return in the
                    // same way as an unknown name.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.motionInCellsField = reader.ReadElementObject(() => new MotionInCells());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new FrameExtension2());
                    return true;
            }
            // Returns false for anything not matched above. There is no Any field to keep such
            // elements, so they are not stored here.
            return false;
        }
    }
}
