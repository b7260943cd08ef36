/*
 * Maps the ONVIF AccessPointState type: a single Enabled child element plus catch-all collections
 * for unknown elements and attributes. Reading routes Enabled into its field and every other child
 * into Any. Since no attribute has a name of its own here, every attribute goes into AnyAttr. The
 * arrays that Append grows are passed to Trim in EndXmlRead.
 */
namespace SharpOnvifClient.AccessControl
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AccessPointState : XmlContract
    {
        /// <summary>
        /// Enabled has no Specified flag, so WriteXmlContent writes it every time, false included.
        /// </summary>
        private bool enabledField;
        
        private XmlElement[] anyField;
        
        private XmlAttribute[] anyAttrField;
        
        [XmlElement(Order=0)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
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
                return "AccessPointState";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        /// <summary>
        /// No named attributes exist, so only the collected unknown ones are written.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer) {
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            // The boolean is written as element text through writer.ToXml, and ReadXmlElement
            // parses it back with reader.ToBoolean.
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Enabled", writer.ToXml(this.enabledField));
            writer.WriteAny(this.anyField);
        }
        
        /// <summary>
        /// Every attribute, whatever its name or namespace, is appended to AnyAttr, and the method
        /// always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader) {
            reader.Append<XmlAttribute>(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        /// <summary>
        /// An Enabled element outside the access-control namespace is not taken as the flag. It is
        /// appended to Any like any other unknown element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (((reader.LocalName == "Enabled") 
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl"))) {
                this.enabledField = reader.ToBoolean(reader.ReadElementText());
                return true;
            }
            reader.Append<XmlElement>(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader) {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
