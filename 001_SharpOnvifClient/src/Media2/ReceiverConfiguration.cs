/*
 * Extends the common ReceiverConfiguration with a token attribute and places the type in the ver20
 * media namespace, passing all other reading and writing to the base class.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class ReceiverConfiguration : SharpOnvifCommon.Onvif.ReceiverConfiguration
    {
        private string tokenField;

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

        protected override string XmlTypeName => "ReceiverConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Base attributes are written first, then token, which has no presence flag and is
            // written on every call.
            base.WriteXmlAttributes(writer);
            writer.WriteAttributeString(null, "token", this.tokenField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // An unqualified token is consumed here before the base sees it; every other attribute
            // goes to the base handler.
            if (reader.LocalName == "token" && string.IsNullOrEmpty(reader.NamespaceUri))
            {
                this.tokenField = reader.AttributeValue;
                return true;
            }

            return base.ReadXmlAttribute(reader);
        }
    }
}
