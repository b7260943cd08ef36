/*
 * Carries the ONVIF SetUserRole call. The request holds one UserRole object, written as a single
 * UserRole element and read back from it, and the response is empty.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

#pragma warning disable CS1591

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetUserRole", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetUserRoleRequest : XmlContract
    {
        private UserRole userRoleField;

        [XmlElementAttribute(Order = 0)]
        public UserRole UserRole
        {
            get { return userRoleField; }
            set { userRoleField = value; }
        }

        public SetUserRoleRequest()
        {
        }

        public SetUserRoleRequest(UserRole userRole)
        {
            userRoleField = userRole;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element lives in the device namespace, while its type name UserRole is given in
            // the schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "UserRole", userRoleField, "http://www.onvif.org/ver10/schema", "UserRole");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Reads the element into a new UserRole from the factory, so a second UserRole element
            // would replace the first. Any other element returns false.
            if (reader.LocalName == "UserRole" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/device/wsdl"))
            {
                userRoleField = reader.ReadElementObject(() => new UserRole());
                return true;
            }
            return false;
        }
    }

    [XmlRootAttribute("SetUserRoleResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetUserRoleResponse : XmlContract
    {
        public SetUserRoleResponse()
        {
        }
    }
}
