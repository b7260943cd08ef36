/*
 * Describes an attachment as an XOP Include child plus a contentType attribute. The attribute is
 * written and read in the xmlmime namespace under the xmime prefix. The Include element lives in
 * the XOP include namespace rather than the ONVIF schema namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AttachmentData in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AttachmentData", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AttachmentData : XmlContract
    {
        private Include includeField;
        private string contentTypeField;

        [XmlElement(Order = 0, Namespace = "http://www.w3.org/2004/08/xop/include")]
        public Include Include
        {
            get { return this.includeField; }
            set { this.includeField = value; }
        }

        [XmlAttribute("contentType")]
        public string contentType
        {
            get { return this.contentTypeField; }
            set { this.contentTypeField = value; }
        }

        protected override string XmlTypeName => "AttachmentData";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The attribute is qualified with the xmlmime namespace and the xmime prefix, so it is
            // written as a namespaced attribute and not as a bare contentType.
            writer.WriteAttributeString("xmime", "contentType", "http://www.w3.org/2005/05/xmlmime", this.contentTypeField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only a contentType attribute in the xmlmime namespace is taken. An unqualified
            // contentType, or any other attribute, returns false and is not stored.
            if (reader.NamespaceUri == "http://www.w3.org/2005/05/xmlmime")
            {
                switch (reader.LocalName)
                {
                    case "contentType":
                        this.contentTypeField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.w3.org/2004/08/xop/include", "Include", this.includeField, "http://www.w3.org/2004/08/xop/include", "Include");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Include":
                    // An Include element outside the XOP include namespace falls through to false
                    // and is not read.
                    if (reader.NamespaceUri != "http://www.w3.org/2004/08/xop/include")
                    {
                        break;
                    }
                    this.includeField = reader.ReadElementObject(() => new Include());
                    return true;
            }
            return false;
        }
    }
}
