/*
 * Maps the descriptive part of an ONVIF access point: name, description, the two areas and the
 * entity it controls, all as child elements in the access-control namespace. It builds on
 * DataEntity by calling the base before writing its own elements and after failing to match an
 * element on read. It does not collect unknown elements. Instead, ReadXmlElement returns false for
 * them, leaving the decision to the caller or to a subclass such as AccessPointInfo.
 */
namespace SharpOnvifClient.AccessControl
{
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlInclude lets XmlSerializer accept AccessPointInfo in place of this type.
    /// </summary>
    [XmlInclude(typeof(AccessPointInfo))]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class AccessPointInfoBase : SharpOnvifCommon.Onvif.DataEntity
    {
        private string nameField;
        
        private string descriptionField;
        
        private string areaFromField;
        
        private string areaToField;
        
        /// <summary>
        /// Held as a qualified name rather than a plain string, so it is written and read through
        /// the QualifiedName writer and reader methods instead of the text ones.
        /// </summary>
        private XmlQualifiedName entityTypeField;
        
        private string entityField;
        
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
        
        [XmlElement(Order=2)]
        public string AreaFrom {
            get {
                return this.areaFromField;
            }
            set {
                this.areaFromField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string AreaTo {
            get {
                return this.areaToField;
            }
            set {
                this.areaToField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public XmlQualifiedName EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public string Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        protected override string XmlTypeName {
            get {
                return "AccessPointInfoBase";
            }
        }
        
        protected override string XmlTypeNamespace {
            get {
                return "http://www.onvif.org/ver10/accesscontrol/wsdl";
            }
        }
        
        /// <summary>
        /// DataEntity's content is written first, then the six elements in the order given by Order
        /// 0 to 5. The reader's switch does not depend on this order, but the written document
        /// does.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Description", this.descriptionField);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaFrom", this.areaFromField);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "AreaTo", this.areaToField);
            // EntityType goes through WriteElementQualifiedName because its value is an
            // XmlQualifiedName, not a string.
            writer.WriteElementQualifiedName("http://www.onvif.org/ver10/accesscontrol/wsdl", "EntityType", this.entityTypeField);
            writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Entity", this.entityField);
        }
        
        /// <summary>
        /// Each known local name is accepted only in the access-control namespace. A matching name
        /// in another namespace hits break and is then offered to the base like an unknown element.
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
                case "AreaFrom":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        this.areaFromField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "AreaTo":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        this.areaToField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "EntityType":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        // ReadElementQualifiedName yields an XmlQualifiedName to match the field
                        // type, mirroring WriteElementQualifiedName on the write side.
                        this.entityTypeField = reader.ReadElementQualifiedName();
                        return true;
                    }
                    break;
                case "Entity":
                    if ((reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")) {
                        this.entityField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // Falling through to the base lets DataEntity claim its own elements.
            if (base.ReadXmlElement(reader)) {
                return true;
            }
            // Returning false rather than storing the element lets AccessPointInfo append it to
            // its Any array. When this class is read on its own, the element is left to the
            // caller.
            return false;
        }
    }
}
