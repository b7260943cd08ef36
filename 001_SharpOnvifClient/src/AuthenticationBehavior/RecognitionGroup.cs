/*
 * A schema type that groups recognition methods together with an optional extension and arbitrary
 * attributes. Unlike the message bodies, it overrides XmlTypeName and XmlTypeNamespace so it can
 * report its own schema type. Attributes and child elements are read through separate hooks: every
 * attribute goes into anyAttrField, while RecognitionMethod and Extension are matched by name and
 * namespace. EndXmlRead then trims both arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AuthenticationBehavior
{
    [XmlType(Namespace = "http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionGroup : XmlContract
    {
        private RecognitionMethod[] recognitionMethodField;

        private RecognitionGroupExtension extensionField;

        /// <summary>
        /// This array collects every attribute on the element, so none are dropped on read.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement("RecognitionMethod", Order = 0)]
        public RecognitionMethod[] RecognitionMethod
        {
            get { return recognitionMethodField; }
            set { recognitionMethodField = value; }
        }

        [XmlElement(Order = 1)]
        public RecognitionGroupExtension Extension
        {
            get { return extensionField; }
            set { extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        /// <summary>
        /// This type name and the namespace below identify the schema type of this class to the
        /// base serializer.
        /// </summary>
        protected override string XmlTypeName
        {
            get { return "RecognitionGroup"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/authenticationbehavior/wsdl"; }
        }

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The collected attributes are written back as they were stored, which keeps unknown
            // attributes across a round trip.
            writer.WriteAnyAttributes(anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (recognitionMethodField != null)
            {
                Array.ForEach(recognitionMethodField, value => writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionMethod", value, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionMethod"));
            }

            // Extension is written after the methods and without a null check, matching its Order
            // 1 position.
            writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "RecognitionGroupExtension");
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This returns true for every attribute, so any attribute name is accepted and
            // appended.
            reader.Append(ref anyAttrField, reader.ReadAnyAttribute());

            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "RecognitionMethod" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                reader.Append(ref recognitionMethodField, reader.ReadElementObject(() => new RecognitionMethod()));

                return true;
            }

            if (reader.LocalName == "Extension" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
            {
                // Only one Extension is kept; a repeated element replaces the earlier one.
                this.extensionField = reader.ReadElementObject(() => new RecognitionGroupExtension());

                return true;
            }

            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both accumulated arrays are trimmed, since attributes and methods are each collected
            // through Append.
            reader.Trim(ref recognitionMethodField);
            reader.Trim(ref anyAttrField);
        }
    }
}
