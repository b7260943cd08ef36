/*
 * Models the media service's profile capability set: an optional MaximumNumberOfProfiles
 * attribute, plus extra attributes and child elements kept as raw XmlAttribute and XmlElement
 * arrays. On read, every attribute and every child element is accepted. The known attribute sets
 * both its value and the Specified flag, and everything else is appended to the catch-all arrays.
 * EndXmlRead then passes those two arrays to reader.Trim.
 */
using System.Xml;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class ProfileCapabilities : XmlContract
    {
        private XmlElement[] anyField;
        private int maximumNumberOfProfilesField;
        /// <summary>
        /// Controls whether the attribute is written. Reading sets it when the attribute is
        /// present, but a caller who assigns MaximumNumberOfProfiles must also set it, or the value
        /// is never sent.
        /// </summary>
        private bool maximumNumberOfProfilesFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get => anyField;
            set => anyField = value;
        }

        [System.Xml.Serialization.XmlAttribute]
        public int MaximumNumberOfProfiles
        {
            get => maximumNumberOfProfilesField;
            set => maximumNumberOfProfilesField = value;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MaximumNumberOfProfilesSpecified
        {
            get => maximumNumberOfProfilesFieldSpecified;
            set => maximumNumberOfProfilesFieldSpecified = value;
        }

        [System.Xml.Serialization.XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get => anyAttrField;
            set => anyAttrField = value;
        }

        protected override string XmlTypeName => "ProfileCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/media/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Example: MaximumNumberOfProfiles = 4 with MaximumNumberOfProfilesSpecified left
            // false writes no attribute at all.
            if (maximumNumberOfProfilesFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaximumNumberOfProfiles", writer.ToXml(maximumNumberOfProfilesField));
            }

            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only an unqualified attribute matches; the same local name in any namespace falls
            // through to the catch-all array.
            if (reader.LocalName == "MaximumNumberOfProfiles" && string.IsNullOrEmpty(reader.NamespaceUri))
            {
                maximumNumberOfProfilesField = reader.ToInt32(reader.AttributeValue);
                maximumNumberOfProfilesFieldSpecified = true;
                return true;
            }

            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
            // This always returns true, so no attribute is ever reported as unhandled.
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref anyField, reader.ReadAnyElement());
            // Every child element is kept as a raw XmlElement, whatever its name or namespace.
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref anyField);
            reader.Trim(ref anyAttrField);
        }
    }
}
