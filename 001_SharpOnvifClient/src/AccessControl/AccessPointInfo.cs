/*
 * Extends AccessPointInfoBase with a Capabilities child plus catch-all element and attribute
 * collections. Each read and write override calls the base first and then handles its own members.
 * Anything neither level claims ends up in Any or AnyAttr instead of being dropped. Writing emits
 * the base's content, then Capabilities, then the collected unknown elements.
 */
namespace SharpOnvifClient.AccessControl
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlInclude tells XmlSerializer that AccessPoint may appear wherever this type is expected.
    /// </summary>
    [XmlInclude(typeof(AccessPoint))]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AccessPointInfo : AccessPointInfoBase
    {
        private AccessPointCapabilities capabilitiesField;
        
        private XmlElement[] anyField;
        
        private XmlAttribute[] anyAttrField;
        
        [XmlElement(Order=0)]
        public AccessPointCapabilities Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        [XmlAnyElement(Order=1)]
        public XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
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
                return "AccessPointInfo";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        /// <summary>
        /// Base attributes are written first and the collected unknown attributes last, matching
        /// the order in which ReadXmlAttribute fills them.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        /// <summary>
        /// The base content, including the DataEntity part and the six AccessPointInfoBase
        /// elements, comes first, then Capabilities, then Any.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPointCapabilities");
            writer.WriteAny(this.anyField);
        }
        
        /// <summary>
        /// The base gets the first chance at each attribute. Only an attribute it does not claim is
        /// appended to AnyAttr, so this override always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            if (base.ReadXmlAttribute(reader)) {
                return true;
            }
            reader.Append<XmlAttribute>(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// Capabilities is tested before the base chain. Elements the base rejects (it returns
        /// false) are appended to Any, so this override never returns false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (((reader.LocalName == "Capabilities") 
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl"))) {
                this.capabilitiesField = reader.ReadElementObject(delegate () {
                    return new AccessPointCapabilities();
                });
                return true;
            }
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            reader.Append<XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        /// <summary>
        /// The base finishes its own reading first, then the two arrays that this class grows with
        /// Append are passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader) {
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
