/*
 * Carries a list of user roles as repeated UserRole elements directly under the root, with no
 * wrapper element. Each role is written in the device namespace, with the schema namespace and
 * UserRole type name passed alongside. On read, each matching child is built as a new UserRole and
 * appended to the backing array, which EndXmlRead passes to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetUserRolesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetUserRolesResponse : XmlContract
{
    private SharpOnvifCommon.Onvif.UserRole[]? userRoleField;

    [XmlElement("UserRole", Order = 0)]
    public SharpOnvifCommon.Onvif.UserRole[]? UserRole { get => userRoleField; set => userRoleField = value; }

    public GetUserRolesResponse() { }

    public GetUserRolesResponse(SharpOnvifCommon.Onvif.UserRole[]? userRole)
    {
        UserRole = userRole;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // With no wrapper element, a null array and an empty array both write nothing, so a reader
        // cannot tell them apart.
        if (userRoleField != null)
        {
            for (int i = 0; i < userRoleField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "UserRole", userRoleField[i],
                    "http://www.onvif.org/ver10/schema", "UserRole");
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "UserRole" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // Repeated UserRole siblings each hit this branch in turn, so three roles mean three
            // calls and three appends.
            reader.Append(ref userRoleField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.UserRole()));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref userRoleField);
    }
}
