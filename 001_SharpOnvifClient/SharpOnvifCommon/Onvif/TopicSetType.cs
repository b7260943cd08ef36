/*
 * Holds a topic set as a list of arbitrary XML elements on top of the inherited
 * documented-extensible content. Writing emits the base content first and then the collected
 * elements. Reading offers each child to the base type first and keeps the rest in Any, in arrival
 * order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TopicSetType in http://docs.oasis-open.org/wsn/t-1.
    /// </summary>
    [XmlType("TopicSetType", Namespace = "http://docs.oasis-open.org/wsn/t-1")]
    public class TopicSetType : ExtensibleDocumented
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "TopicSetType";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/t-1";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Always returns true. Any child the base type does not claim is appended to Any, so every
        /// element that reaches this type is consumed here.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
        }
    }
}
