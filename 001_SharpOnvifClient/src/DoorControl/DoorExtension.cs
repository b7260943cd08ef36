/*
 * Carries door extension content only. It has no named elements or attributes, so every child
 * element read is appended to the Any array and written back by WriteAny.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// DoorExtension in http://www.onvif.org/ver10/doorcontrol/wsdl.
    /// </summary>
    [XmlType("DoorExtension", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoorExtension : XmlContract
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "DoorExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/doorcontrol/wsdl";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Returns true for every element, so nothing under this type is left unclaimed; the
            // array goes to Append by reference, and EndXmlRead passes the same field to Trim.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
