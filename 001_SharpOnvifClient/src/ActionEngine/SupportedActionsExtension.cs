/*
 * Acts as an open container: every child element and every attribute is stored as a raw XmlElement
 * or XmlAttribute and handed back to the writer on output. Both read hooks return true for all
 * input, so no element or attribute is left unclaimed. EndXmlRead passes both arrays to
 * reader.Trim. The XML type name matches the class name in the action engine namespace.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class SupportedActionsExtension : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Filled with every child element read, whatever its name or namespace.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <summary>
        /// Filled with every attribute read, whatever its name or namespace.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName
        {
            get { return "SupportedActionsExtension"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // No named attributes exist, so only the captured ones are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Content consists only of the captured elements.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Every attribute is appended, so this method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // There is no name or namespace test, so any child element is accepted and stored raw.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Both arrays grow through reader.Append and are trimmed once reading ends.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

        public SupportedActionsExtension()
        {
        }
    }
}
