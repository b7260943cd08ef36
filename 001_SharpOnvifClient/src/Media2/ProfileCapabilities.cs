/*
 * Maps profile capabilities to and from XML in the ver20 media namespace. Both named values are
 * attributes. MaximumNumberOfProfiles is optional through its Specified flag.
 * ConfigurationsSupported is a list held in one attribute, converted with JoinList on write and
 * SplitList on read. Child elements have no named members, so all of them pass through Any.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class ProfileCapabilities : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        private int maximumNumberOfProfilesField;

        /// <summary>
        /// The attribute is written only while this is true; reading the attribute sets it, but
        /// assigning MaximumNumberOfProfiles alone does not.
        /// </summary>
        private bool maximumNumberOfProfilesFieldSpecified;

        /// <summary>
        /// Filled from one attribute value in a single step rather than element by element, so it
        /// is replaced on each read and needs no Trim.
        /// </summary>
        private string[] configurationsSupportedField;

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaximumNumberOfProfiles
        {
            get
            {
                return this.maximumNumberOfProfilesField;
            }
            set
            {
                this.maximumNumberOfProfilesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumNumberOfProfilesSpecified
        {
            get
            {
                return this.maximumNumberOfProfilesFieldSpecified;
            }
            set
            {
                this.maximumNumberOfProfilesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] ConfigurationsSupported
        {
            get
            {
                return this.configurationsSupportedField;
            }
            set
            {
                this.configurationsSupportedField = value;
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

        protected override string XmlTypeName => "ProfileCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.maximumNumberOfProfilesFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaximumNumberOfProfiles", writer.ToXml(this.maximumNumberOfProfilesField));
            }

            // Written without a presence check; JoinList folds the array into the single attribute
            // string.
            writer.WriteAttributeString(null, "ConfigurationsSupported", writer.JoinList(this.configurationsSupportedField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Attribute names match only when unqualified; all others fall through to AnyAttr.
                case "MaximumNumberOfProfiles" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.maximumNumberOfProfilesField = reader.ToInt32(reader.AttributeValue);
                    this.maximumNumberOfProfilesFieldSpecified = true;
                    return true;
                }

                case "ConfigurationsSupported" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    // SplitList turns the attribute text into the array, replacing any earlier
                    // value.
                    this.configurationsSupportedField = reader.SplitList(reader.AttributeValue);
                    return true;
                }
            }

            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element goes into Any, since none is matched by name.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the Append-filled arrays are trimmed; ConfigurationsSupported is set whole and
            // is left as it is.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
