/*
 * Maps an ONVIF object tree update that lists rename, split, merge and delete operations plus an
 * optional extension. Each operation kind is an array filled one element at a time: ReadXmlElement
 * creates the nested object through a factory and hands it to reader.Append with the field by
 * reference. EndXmlRead then passes all four arrays to Trim. WriteXmlContent emits every Rename,
 * then every Split, Merge and Delete, then the extension. As a result, input ordered Rename,
 * Delete, Rename is written back as Rename, Rename, Delete.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ObjectTree in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ObjectTree", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ObjectTree : XmlContract
    {
        private Rename[] renameField;
        private Split[] splitField;
        private Merge[] mergeField;
        private OnvifObjectId[] deleteField;
        private ObjectTreeExtension extensionField;

        [XmlElement("Rename", Order = 0)]
        public Rename[] Rename
        {
            get { return this.renameField; }
            set { this.renameField = value; }
        }

        [XmlElement("Split", Order = 1)]
        public Split[] Split
        {
            get { return this.splitField; }
            set { this.splitField = value; }
        }

        [XmlElement("Merge", Order = 2)]
        public Merge[] Merge
        {
            get { return this.mergeField; }
            set { this.mergeField = value; }
        }

        [XmlElement("Delete", Order = 3)]
        public OnvifObjectId[] Delete
        {
            get { return this.deleteField; }
            set { this.deleteField = value; }
        }

        [XmlElement(Order = 4)]
        public ObjectTreeExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ObjectTree";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null arrays write nothing. Each item of a non-null array becomes its own element, so
            // two entries in renameField give two Rename elements.
            if (this.renameField != null)
            {
                foreach (Rename item in this.renameField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Rename", item, "http://www.onvif.org/ver10/schema", "Rename");
                }
            }
            if (this.splitField != null)
            {
                foreach (Split item in this.splitField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Split", item, "http://www.onvif.org/ver10/schema", "Split");
                }
            }
            if (this.mergeField != null)
            {
                foreach (Merge item in this.mergeField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Merge", item, "http://www.onvif.org/ver10/schema", "Merge");
                }
            }
            if (this.deleteField != null)
            {
                foreach (OnvifObjectId item in this.deleteField)
                {
                    // The XML type name passed here is ObjectId, not the class name OnvifObjectId.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Delete", item, "http://www.onvif.org/ver10/schema", "ObjectId");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ObjectTreeExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Rename":
                    // As in every case here, an element of a known name in another namespace
                    // breaks out of the switch and reaches return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory creates a new Rename for each element, so repeated Rename
                    // elements become separate objects in the array.
                    reader.Append(ref this.renameField, reader.ReadElementObject(() => new Rename()));
                    return true;
                case "Split":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.splitField, reader.ReadElementObject(() => new Split()));
                    return true;
                case "Merge":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.mergeField, reader.ReadElementObject(() => new Merge()));
                    return true;
                case "Delete":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.deleteField, reader.ReadElementObject(() => new OnvifObjectId()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Extension holds a single value, so only the last Extension element read is
                    // kept.
                    this.extensionField = reader.ReadElementObject(() => new ObjectTreeExtension());
                    return true;
            }
            // This class has no element or attribute catch-all, so elements of any other name are
            // not stored anywhere in the object.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Extension is missing from this list because it is never passed to Append.
            reader.Trim(ref this.renameField);
            reader.Trim(ref this.splitField);
            reader.Trim(ref this.mergeField);
            reader.Trim(ref this.deleteField);
        }
    }
}
