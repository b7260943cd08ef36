/*
 * Maps the full ONVIF Area type by adding an Extension child to AreaInfo. Writing emits the
 * inherited Name and Description before Extension. Reading checks for Extension first and then
 * defers to the base chain. AreaInfo does not override ReadXmlElement, so that chain reaches
 * AreaInfoBase directly.
 */
namespace SharpOnvifClient.AccessControl
{
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class Area : AreaInfo
    {
        private AreaExtension extensionField;
        
        [XmlElement(Order=0)]
        public AreaExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "Area";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaExtension");
        }
        
        /// <summary>
        /// Extension is matched only in the access-control namespace, and a later Extension element
        /// overwrites an earlier one. Elements that neither this class nor the base chain claims
        /// make the method return false; no Any array exists here to hold them.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (((reader.LocalName == "Extension") 
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl"))) {
                this.extensionField = reader.ReadElementObject(delegate () {
                    return new AreaExtension();
                });
                return true;
            }
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            return false;
        }
    }
}
