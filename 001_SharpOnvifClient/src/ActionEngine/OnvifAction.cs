/*
 * Models one action: a Token attribute, an ActionConfiguration child, and any further elements and
 * attributes, which are kept as raw XML. On output Token and the extra attributes are written
 * first, then Configuration followed by the extra elements. On input each attribute and child
 * element goes either to its named field or to a catch-all array, and EndXmlRead passes both
 * catch-all arrays to reader.Trim. The XML type name is Action, which the wrapper classes pass
 * when they write this class.
 */
namespace SharpOnvifClient.ActionEngine
{
    using System;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class OnvifAction : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Holds the single Configuration child; only one is kept even if several are read.
        /// </summary>
        private ActionConfiguration configurationField;

        /// <summary>
        /// Holds child elements other than Configuration in the action engine namespace, stored as
        /// raw XmlElement values.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        private string tokenField;

        /// <summary>
        /// Holds attributes other than the unqualified Token, stored as raw XmlAttribute values.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionConfiguration Configuration
        {
            get
            {
                return this.configurationField;
            }
            set
            {
                this.configurationField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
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
            // The XML type name differs from the C# class name, so callers writing this class pass
            // Action.
            get { return "Action"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Token is written with a null namespace, the unqualified form that ReadXmlAttribute
            // checks for.
            writer.WriteAttributeString(null, "Token", this.tokenField);
            // The extra attributes follow Token.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Configuration is written before the extra elements, in line with Order 0 and Order 1
            // on the properties.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/actionengine/wsdl", "ActionConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Token is only taken when it has no namespace; a Token attribute in any namespace
            // falls through to anyAttrField.
            if ((reader.LocalName == "Token") && string.IsNullOrEmpty(reader.NamespaceUri))
            {
                this.tokenField = reader.AttributeValue;
                return true;
            }

            // Every other attribute is collected here, so this method returns true in every case.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "Configuration") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                // Plain assignment, so a repeated Configuration element overwrites the earlier
                // one.
                this.configurationField = reader.ReadElementObject(() => new ActionConfiguration());
                return true;
            }

            // Any other element, including Configuration from a foreign namespace, is kept raw;
            // this method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Only the two catch-all arrays are trimmed; Configuration and Token are single
            // values.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

        public OnvifAction()
        {
        }
    }
}
