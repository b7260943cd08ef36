/*
 * Maps the descriptive part of an ONVIF area, its Name and Description elements, on top of
 * DataEntity. DataEntity's content is written before these two elements. On read, an element this
 * class does not match is passed to DataEntity. Elements that neither level matches make
 * ReadXmlElement return false rather than being stored.
 */
namespace SharpOnvifClient.AccessControl
{
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlInclude lets XmlSerializer accept AreaInfo in place of this type.
    /// </summary>
    [XmlInclude(typeof(AreaInfo))]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AreaInfoBase : SharpOnvifCommon.Onvif.DataEntity
    {
        private string nameField;
        
        private string descriptionField;
        
        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AreaInfoBase";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        /// <summary>
        /// The base content is written first, then Name and Description, following Order 0 and 1.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Description", this.descriptionField);
        }
        
        /// <summary>
        /// Name and Description are accepted only in the access-control namespace. A matching local
        /// name in another namespace hits break and is offered to the base instead.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            switch (reader.LocalName) {
                case "Name":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        this.nameField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "Description":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        this.descriptionField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            // No catch-all exists at this level, so an unmatched element is reported as unhandled.
            // Area and AreaInfo add none either.
            return false;
        }
    }
}
