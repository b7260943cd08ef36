/*
 * Maps the AreaExtension type as an open container: it has no named members, and every child
 * element is appended to Any in document order and written back in that order.
 */
namespace SharpOnvifClient.AccessControl
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AreaExtension : XmlContract
    {
        private XmlElement[] anyField;
        
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AreaExtension";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteAny(this.anyField);
        }
        
        /// <summary>
        /// No name or namespace test is made. Each child element is appended, and the method always
        /// returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            reader.Append<XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// The array grown by Append is passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
        }
    }
}
