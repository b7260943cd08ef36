/*
 * Describes the action engine's capability limits: optional MaximumTriggers and MaximumActions
 * attributes, a list of per-type ActionTypeLimits, and an optional extension. Unlike
 * ActionConfiguration, it has no catch-all element array. Extra attributes are kept in AnyAttr,
 * but child elements other than ActionCapabilities and Extension are not stored, and
 * ReadXmlElement returns false for them. Repeated ActionCapabilities elements are gathered into an
 * array during the read, and that array is handed to reader.Trim in EndXmlRead.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ActionEngineCapabilities : SharpOnvifCommon.Xml.XmlContract
    {
        
        private ActionTypeLimits[] actionCapabilitiesField;
        
        private ActionEngineCapabilitiesExtension extensionField;
        
        /// <summary>
        /// Typed positiveInteger in the schema, but kept as raw text. Nothing here parses it or
        /// checks that it is at least 1, so "16" is stored as "16" and written back unchanged.
        /// </summary>
        private string maximumTriggersField;
        
        /// <summary>
        /// Gets the same text-only treatment as MaximumTriggers: no parsing and no range check.
        /// </summary>
        private string maximumActionsField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute("ActionCapabilities", Order=0)]
        public ActionTypeLimits[] ActionCapabilities {
            get {
                return this.actionCapabilitiesField;
            }
            set {
                this.actionCapabilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ActionEngineCapabilitiesExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumTriggers {
            get {
                return this.maximumTriggersField;
            }
            set {
                this.maximumTriggersField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumActions {
            get {
                return this.maximumActionsField;
            }
            set {
                this.maximumActionsField = value;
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
            get { return "ActionEngineCapabilities"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/actionengine/wsdl"; }
        }

        protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "MaximumTriggers", this.maximumTriggersField);
            writer.WriteAttributeString(null, "MaximumActions", this.maximumActionsField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // A null array writes no ActionCapabilities elements at all. Otherwise one element is
            // written per array entry, in array order, each tagged with the type ActionTypeLimits.
            if ((this.actionCapabilitiesField != null))
                for (int i0 = 0; (i0 < this.actionCapabilitiesField.Length); i0 = (i0 + 1))
                {
                    writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "ActionCapabilities", this.actionCapabilitiesField[i0], "http://www.onvif.org/ver10/actionengine/wsdl", "ActionTypeLimits");
                }

            // Extension is written after all ActionCapabilities elements, matching Order 0 then 1
            // on the properties.
            writer.WriteElement("http://www.onvif.org/ver10/actionengine/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/actionengine/wsdl", "ActionEngineCapabilitiesExtension");
        }

        protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Only unqualified MaximumTriggers and MaximumActions attributes fill their fields. A
            // namespaced one, or any other attribute, falls through to AnyAttr, so every attribute
            // is accepted.
            switch (reader.LocalName)
            {
                case "MaximumTriggers":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maximumTriggersField = reader.AttributeValue;
                        return true;
                    }
                    break;
                case "MaximumActions":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.maximumActionsField = reader.AttributeValue;
                        return true;
                    }
                    break;
            }

            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ActionCapabilities":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        // Each ActionCapabilities element read adds one entry, so three such
                        // elements give three entries in document order.
                        reader.Append(ref this.actionCapabilitiesField, reader.ReadElementObject<ActionTypeLimits>(() => new ActionTypeLimits()));
                        return true;
                    }
                    break;
                case "Extension":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/actionengine/wsdl"))
                    {
                        this.extensionField = reader.ReadElementObject<ActionEngineCapabilitiesExtension>(() => new ActionEngineCapabilitiesExtension());
                        return true;
                    }
                    break;
            }

            // Reached for any element outside the two names above, or for one of those names in a
            // different namespace. The false result signals that this class did not read it.
            return false;
        }

        /// <summary>
        /// Only the ActionCapabilities array and AnyAttr are built by Append in this class, so
        /// those two go to reader.Trim.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.actionCapabilitiesField);
            reader.Trim(ref this.anyAttrField);
        }

    }
}
