/*
 * Adds only a catch-all attribute collection to AreaInfoBase. The base gets the first chance at
 * each attribute and writes its own attributes first. Any attribute it does not claim is stored in
 * AnyAttr and written back after the base's.
 */
namespace SharpOnvifClient.AccessControl
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlInclude lets XmlSerializer accept Area wherever AreaInfo is expected.
    /// </summary>
    [XmlInclude(typeof(Area))]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AreaInfo : AreaInfoBase
    {
        private XmlAttribute[] anyAttrField;
        
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AreaInfo";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        /// <summary>
        /// Because an unclaimed attribute is appended instead of rejected, this override always
        /// returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            if (base.ReadXmlAttribute(reader)) {
                return true;
            }
            reader.Append<XmlAttribute>(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// The base finishes its reading first, then the AnyAttr array built by Append is passed to
        /// Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
