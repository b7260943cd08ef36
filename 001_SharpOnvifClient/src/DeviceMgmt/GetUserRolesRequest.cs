/*
 * Builds the GetUserRoles request. It carries one optional UserRole string, which WriteXmlContent
 * writes in the device namespace and ReadXmlElement reads back as element text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetUserRoles", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetUserRolesRequest : XmlContract
{
    [XmlElement(Order = 0)]
    public string? UserRole { get; set; }

    public GetUserRolesRequest() { }

    public GetUserRolesRequest(string? userRole)
    {
        UserRole = userRole;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "UserRole", UserRole);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A child is taken only when both its name and its namespace match; any other child
        // returns false.
        if (reader.LocalName == "UserRole" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            UserRole = reader.ReadElementText();
            return true;
        }
        return false;
    }
}
