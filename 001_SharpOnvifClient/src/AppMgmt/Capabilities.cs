/*
 * Maps the application-management Capabilities type to and from XML by hand. It has four named
 * attributes, plus open-ended extra attributes and child elements, and no named child elements.
 * Each named attribute is written by WriteXmlAttributes and picked up by the matching case in
 * ReadXmlAttribute. Anything unrecognised is kept in the Any and AnyAttr arrays so it can be
 * written back out. The read methods pass those arrays to reader.Append, and EndXmlRead passes the
 * same fields to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.AppMgmt
{
    /// <summary>
    /// Capabilities in http://www.onvif.org/ver10/appmgmt/wsdl.
    /// </summary>
    [XmlType("Capabilities", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class Capabilities : XmlContract
    {
        private XmlElement[] anyField;
        private string[] formatsSupportedField;
        /// <summary>
        /// Unlike the door capability booleans, this has no Specified flag, so WriteXmlAttributes
        /// writes it every time; an instance that never read the attribute writes false.
        /// </summary>
        private bool licensingField;
        private string uploadPathField;
        private string eventTopicPrefixField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("FormatsSupported")]
        public string[] FormatsSupported
        {
            get { return this.formatsSupportedField; }
            set { this.formatsSupportedField = value; }
        }

        [XmlAttribute("Licensing")]
        public bool Licensing
        {
            get { return this.licensingField; }
            set { this.licensingField = value; }
        }

        [XmlAttribute("UploadPath")]
        public string UploadPath
        {
            get { return this.uploadPathField; }
            set { this.uploadPathField = value; }
        }

        [XmlAttribute("EventTopicPrefix")]
        public string EventTopicPrefix
        {
            get { return this.eventTopicPrefixField; }
            set { this.eventTopicPrefixField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/appmgmt/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The string array goes through writer.JoinList on the way out and is read back with
            // reader.SplitList, while the scalar attributes are written directly or through
            // writer.ToXml.
            writer.WriteAttributeString(null, "FormatsSupported", writer.JoinList(this.formatsSupportedField));
            writer.WriteAttributeString(null, "Licensing", writer.ToXml(this.licensingField));
            writer.WriteAttributeString(null, "UploadPath", this.uploadPathField);
            writer.WriteAttributeString(null, "EventTopicPrefix", this.eventTopicPrefixField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes can match a named case; a Licensing attribute carrying a
            // namespace, for example, skips the switch and lands in AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "FormatsSupported":
                        this.formatsSupportedField = reader.SplitList(reader.AttributeValue);
                        return true;
                    case "Licensing":
                        this.licensingField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                    case "UploadPath":
                        this.uploadPathField = reader.AttributeValue;
                        return true;
                    case "EventTopicPrefix":
                        this.eventTopicPrefixField = reader.AttributeValue;
                        return true;
                }
            }
            // Always returns true, so every attribute this method sees is consumed, either into a
            // named field or passed to Append with anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The type declares no named child elements, so every child element goes to anyField
            // and the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
