/*
 * Holds the definition of an action trigger: a topic expression and a content expression, both
 * typed from the oasis wsn/b-2 schema, a list of action tokens, and an optional extension. It has
 * no catch-all element array. ReadXmlElement accepts only its four named children in the
 * actionengine namespace and returns false for anything else, while every attribute is kept in
 * AnyAttr. ActionToken is the only repeated child and is built up one string per element. The same
 * type is sent in CreateActionTriggersRequest and nested in ActionTrigger.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionTriggerConfiguration : SharpOnvifCommon.Xml.XmlContract
    {
        
        private SharpOnvifCommon.Onvif.TopicExpressionType topicExpressionField;
        
        /// <summary>
        /// The class is named QueryExpressionType1, but WriteXmlContent tags it with the schema
        /// type name QueryExpressionType.
        /// </summary>
        private SharpOnvifCommon.Onvif.QueryExpressionType1 contentExpressionField;
        
        /// <summary>
        /// Each entry is plain element text, written with WriteElementString and read back with
        /// ReadElementText.
        /// </summary>
        private string[] actionTokenField;
        
        private ActionTriggerConfigurationExtension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharpOnvifCommon.Onvif.TopicExpressionType TopicExpression {
            get {
                return this.topicExpressionField;
            }
            set {
                this.topicExpressionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SharpOnvifCommon.Onvif.QueryExpressionType1 ContentExpression {
            get {
                return this.contentExpressionField;
            }
            set {
                this.contentExpressionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActionToken", Order=2)]
        public string[] ActionToken {
            get {
                return this.actionTokenField;
            }
            set {
                this.actionTokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ActionTriggerConfigurationExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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
            get { return "ActionTriggerConfiguration"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Both expressions are named in the actionengine namespace but typed with names from
            // the wsn/b-2 namespace.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "TopicExpression", this.topicExpressionField, "http://docs.oasis-open.org/wsn/b-2", "TopicExpressionType");
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ContentExpression", this.contentExpressionField, "http://docs.oasis-open.org/wsn/b-2", "QueryExpressionType");
            // Null means no ActionToken elements are written. With two tokens, two sibling
            // ActionToken elements go between ContentExpression and Extension, matching Order 2.
            if ((this.actionTokenField != null))
                for (int i0 = 0; (i0 < this.actionTokenField.Length); i0 = (i0 + 1))
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/actionengine/wsdl", "ActionToken", this.actionTokenField[i0]);
                }

            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTriggerConfigurationExtension");
        }

        /// <summary>
        /// No attribute is recognised by name, so all go to AnyAttr and the method always returns
        /// true.
        /// </summary>
        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TopicExpression":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        this.topicExpressionField = reader.ReadElementObject<SharpOnvifCommon.Onvif.TopicExpressionType>(() => new SharpOnvifCommon.Onvif.TopicExpressionType());
                        return true;
                    }
                    break;
                case "ContentExpression":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        this.contentExpressionField = reader.ReadElementObject<SharpOnvifCommon.Onvif.QueryExpressionType1>(() => new SharpOnvifCommon.Onvif.QueryExpressionType1());
                        return true;
                    }
                    break;
                case "ActionToken":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        // The element's text is appended as one more token. Holding ["a"] and then
                        // reading an ActionToken with text "b" gives ["a","b"].
                        reader.Append(ref this.actionTokenField, reader.ReadElementText());
                        return true;
                    }
                    break;
                case "Extension":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        this.extensionField = reader.ReadElementObject<ActionTriggerConfigurationExtension>(() => new ActionTriggerConfigurationExtension());
                        return true;
                    }
                    break;
            }

            // Unknown children, or known names in another namespace, are not stored anywhere in
            // this class.
            return false;
        }

        /// <summary>
        /// ActionToken and AnyAttr are the two arrays filled by Append here, so both are passed to
        /// reader.Trim.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.actionTokenField);
            reader.Trim(ref this.anyAttrField);
        }

    }
}
