/*
 * Wraps one AccessPoint as the body of the CreateAccessPoint request element. It can be built
 * empty or around an existing AccessPoint. It writes that object as a single AccessPoint child and
 * reads it back only from an AccessPoint element in the access-control namespace.
 */
namespace SharpOnvifClient.AccessControl
{
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// XmlRoot gives the root element the name CreateAccessPoint, which differs from the class
    /// name.
    /// </summary>
    [XmlRoot("CreateAccessPoint", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class CreateAccessPointRequest : XmlContract
    {
        private AccessPoint accessPointField;
        
        public CreateAccessPointRequest() {
        }
        
        public CreateAccessPointRequest(AccessPoint accessPoint) {
            this.accessPointField = accessPoint;
        }
        
        [XmlElement(Order=0)]
        public AccessPoint AccessPoint {
            get {
                return this.accessPointField;
            }
            set {
                this.accessPointField = value;
            }
        }
        
        /// <summary>
        /// The AccessPoint type name is passed along with the element name, so the child is written
        /// as the AccessPoint type in the access-control namespace.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer) {
            writer.WriteElement("http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint", this.accessPointField, "http://www.onvif.org/ver10/accesscontrol/wsdl", "AccessPoint");
        }
        
        /// <summary>
        /// Only an AccessPoint element in the access-control namespace is read, and it replaces any
        /// earlier one. Every other element makes the method return false, because this class has
        /// no Any array to keep it in.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader) {
            if (((reader.LocalName == "AccessPoint") 
                        && (reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl"))) {
                this.accessPointField = reader.ReadElementObject(delegate () {
                    return new AccessPoint();
                });
                return true;
            }
            return false;
        }
    }
}
