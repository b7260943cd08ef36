/*
 * Maps a media profile to and from XML in the ver20 media namespace. The profile carries a token
 * attribute, an optional fixed attribute, a Name element and a nested ConfigurationSet. Writing
 * puts the attributes first and then the two elements, while reading dispatches attributes and
 * elements by local name and namespace. Unrecognised attributes are kept in AnyAttr. Unrecognised
 * child elements are not stored anywhere, because ReadXmlElement reports them as unhandled.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class MediaProfile : XmlContract
    {
        private string nameField;

        private ConfigurationSet configurationsField;

        private string tokenField;

        private bool fixedField;

        private bool fixedFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConfigurationSet Configurations
        {
            get
            {
                return this.configurationsField;
            }
            set
            {
                this.configurationsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token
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

        /// <summary>
        /// The @ prefix lets the C# keyword fixed serve as the property name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @fixed
        {
            get
            {
                return this.fixedField;
            }
            set
            {
                this.fixedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedSpecified
        {
            get
            {
                return this.fixedFieldSpecified;
            }
            set
            {
                this.fixedFieldSpecified = value;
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

        protected override string XmlTypeName => "MediaProfile";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // token has no Specified flag, so it is written on every call with whatever tokenField
            // holds.
            writer.WriteAttributeString(null, "token", this.tokenField);

            if (this.fixedFieldSpecified)
            {
                writer.WriteAttributeString(null, "fixed", writer.ToXml(this.fixedField));
            }

            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Name", this.nameField);

            // The nested configurations are written as an element of type ConfigurationSet in the
            // same ver20 namespace.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configurations", this.configurationsField, "http://www.onvif.org/ver20/media/wsdl", "ConfigurationSet");
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Attributes match only when unqualified; token is taken as the raw attribute text
                // without conversion.
                case "token" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.tokenField = reader.AttributeValue;
                    return true;
                }

                case "fixed" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    // ToBoolean converts the attribute text, and the Specified flag is set so the
                    // value is written back out.
                    this.fixedField = reader.ToBoolean(reader.AttributeValue);
                    this.fixedFieldSpecified = true;
                    return true;
                }
            }

            // Any other attribute, including a namespaced token or fixed, is appended to AnyAttr
            // and counted as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    this.nameField = reader.ReadElementText();
                    return true;
                }

                case "Configurations" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
                {
                    // Each Configurations element builds a new ConfigurationSet, so a repeated one
                    // replaces the earlier set.
                    this.configurationsField = reader.ReadElementObject(() => new ConfigurationSet());
                    return true;
                }
            }

            // Elements other than Name and Configurations in the ver20 namespace return false,
            // because this type has no Any array to hold them.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is filled by Append in this type, so it is the only array passed to
            // Trim.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
