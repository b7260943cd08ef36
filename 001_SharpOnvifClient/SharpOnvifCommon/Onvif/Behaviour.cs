/*
 * Groups three optional behaviour child objects, Removed, Idle and Extension, each its own
 * XmlContract type. Writing emits them in that fixed order, matching the Order values 0 to 2.
 * Reading dispatches on the element's local name, checks the schema namespace and builds the
 * matching object through ReadElementObject; anything else is reported as not handled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Behaviour in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Behaviour", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Behaviour : XmlContract
    {
        /// <summary>
        /// Each field stays null until its element is read or a caller assigns it. The three are
        /// set independently, so any combination can be present.
        /// </summary>
        private BehaviourRemoved removedField;
        private BehaviourIdle idleField;
        private BehaviourExtension extensionField;

        [XmlElement(Order = 0)]
        public BehaviourRemoved Removed
        {
            get { return this.removedField; }
            set { this.removedField = value; }
        }

        [XmlElement(Order = 1)]
        public BehaviourIdle Idle
        {
            get { return this.idleField; }
            set { this.idleField = value; }
        }

        [XmlElement(Order = 2)]
        public BehaviourExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "Behaviour";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The order of these three calls fixes the element order in the output; reordering
            // them would no longer match the declared Order values.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Removed", this.removedField, "http://www.onvif.org/ver10/schema", "BehaviourRemoved");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Idle", this.idleField, "http://www.onvif.org/ver10/schema", "BehaviourIdle");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "BehaviourExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Removed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.removedField = reader.ReadElementObject(() => new BehaviourRemoved());
                    return true;
                case "Idle":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.idleField = reader.ReadElementObject(() => new BehaviourIdle());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new BehaviourExtension());
                    return true;
            }
            // A child in another namespace or with another name returns false, so it is not kept
            // anywhere in this object.
            return false;
        }
    }
}
