/*
 * Holds a receiver's ReceiverState and an AutoCreated flag, mapped through the XmlContract hooks.
 * State travels as text through EnumXml, and AutoCreated through writer.ToXml and
 * reader.ToBoolean. Child elements that do not match both name and schema namespace are kept raw
 * in Any, and every attribute in AnyAttr. EndXmlRead trims both arrays once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReceiverStateInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ReceiverStateInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ReceiverStateInformation : XmlContract
    {
        /// <summary>
        /// Defaults to NotConnected, the first enum member, until a State element is read.
        /// </summary>
        private ReceiverState stateField;
        /// <summary>
        /// Stays false until an AutoCreated element in the schema namespace is read.
        /// </summary>
        private bool autoCreatedField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ReceiverState State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlElement(Order = 1)]
        public bool AutoCreated
        {
            get { return this.autoCreatedField; }
            set { this.autoCreatedField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ReceiverStateInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // State is written first and AutoCreated second, matching Order 0 and 1, and both are
            // passed to the writer on every call.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "State", EnumXml.ToXml(this.stateField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoCreated", writer.ToXml(this.autoCreatedField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A repeated State or AutoCreated element overwrites the earlier value, and the order
            // of elements in the input is not checked.
            switch (reader.LocalName)
            {
                case "State":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text goes through EnumXml.ParseReceiverState, the reading counterpart of
                    // the EnumXml.ToXml call in WriteXmlContent.
                    this.stateField = EnumXml.ParseReceiverState(reader.ReadElementText());
                    return true;
                case "AutoCreated":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.autoCreatedField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Catches unknown names and also any State or AutoCreated element from another
            // namespace.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
