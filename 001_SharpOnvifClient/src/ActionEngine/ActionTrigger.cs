/*
 * The entry type carried in CreateActionTriggersResponse: it pairs an unqualified Token attribute
 * with an ActionTriggerConfiguration child, plus open-ended extra elements and attributes. Writing
 * emits Token and the extra attributes, then Configuration followed by Any. Reading fills Token
 * and Configuration when they match by name and namespace and appends everything else to the
 * catch-all arrays. EndXmlRead then hands those arrays to reader.Trim.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionTrigger : SharpOnvifCommon.Xml.XmlContract
    {
        
        private ActionTriggerConfiguration configurationField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string tokenField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionTriggerConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        protected override string XmlTypeName
        {
            get { return "ActionTrigger"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Token", this.tokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTriggerConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Name and empty namespace are tested in one condition. A Token attribute with a
            // namespace fails it and is stored in AnyAttr like any unknown attribute.
            if (reader.LocalName == "Token" && string.IsNullOrEmpty(reader.NamespaceUri))
            {
                this.tokenField = reader.AttributeValue;
                return true;
            }

            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Configuration must be in the actionengine namespace to be parsed as an
        /// ActionTriggerConfiguration. Because the field holds a single value, a second matching
        /// Configuration element would overwrite the first.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if ((reader.LocalName == "Configuration") && (reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
            {
                this.configurationField = reader.ReadElementObject<ActionTriggerConfiguration>(() => new ActionTriggerConfiguration());
                return true;
            }

            // Every other element is appended to Any, so this method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }

    }
}
