/*
 * Converts one entry of a media GetAudioClips reply between an object and XML. The entry holds a
 * Token string, an AudioClip configuration, and two open-ended arrays that keep any elements and
 * attributes not otherwise recognised. Writing emits the attributes through WriteXmlAttributes,
 * then Token, Configuration and the extra elements, in the order given by the properties' Order
 * values. Reading fills the same fields one element or attribute at a time, and EndXmlRead trims
 * both arrays once input ends.
 */
namespace SharpOnvifClient.Media2
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioClipsResponseItem : XmlContract
    {
        private string tokenField;

        private AudioClip configurationField;

        /// <summary>
        /// Collects each child element that is not Token or Configuration in the media namespace,
        /// so unknown content is kept after a read and written back after Configuration.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <summary>
        /// Collects every attribute on the entry element, because ReadXmlAttribute does no name
        /// matching at all.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get { return tokenField; }
            set { tokenField = value; }
        }

        [XmlElement(Order = 1)]
        public AudioClip Configuration
        {
            get { return configurationField; }
            set { configurationField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public System.Xml.XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }

        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        protected override string XmlTypeName { get { return "GetAudioClipsResponseItem"; } }

        protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver20/media/wsdl"; } }

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", this.tokenField);
            // The element is named Configuration in the media namespace, while its type is named
            // AudioClip in that same namespace.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver20/media/wsdl", "AudioClip");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each attribute, whatever its name, is appended to anyAttrField, and the method
            // reports it as handled by returning true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());

            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match; a Token element in any other
            // namespace falls through to the Any array instead.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }

            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                this.configurationField = reader.ReadElementObject(() => new AudioClip());
                return true;
            }

            // Unlike the request types, this method never returns false: for example, a vendor
            // element arriving after Configuration is appended and becomes Any[0].
            reader.Append(ref this.anyField, reader.ReadAnyElement());

            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays were grown one item at a time by Append, so each is passed to Trim once
            // reading has finished.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
