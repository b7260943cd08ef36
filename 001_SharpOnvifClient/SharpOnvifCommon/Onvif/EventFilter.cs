/*
 * Extends FilterType with open attributes only. Element content is left to FilterType, while
 * attributes the base does not claim collect in AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EventFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("EventFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class EventFilter : FilterType
    {
        private XmlAttribute[] anyAttrField;

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "EventFilter";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Base attributes are written before the extra ones.
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base sees each attribute first; only one it reports as unhandled is appended
            // here, and the method then always returns true.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Chains to the base so its own end-of-read work still runs before AnyAttr is trimmed.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
