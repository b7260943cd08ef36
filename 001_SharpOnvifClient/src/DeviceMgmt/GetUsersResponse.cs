/*
 * Carries the device's user list as repeated User elements with no wrapper element. Each entry is
 * written in the device namespace with the schema User type passed alongside. On read, each
 * matching child is built as a new User and appended to the backing array, which EndXmlRead passes
 * to Trim.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetUsersResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetUsersResponse : XmlContract
{
    private SharpOnvifCommon.Onvif.User[]? userField;

    [XmlElement("User", Order = 0)]
    public SharpOnvifCommon.Onvif.User[]? User { get => userField; set => userField = value; }

    public GetUsersResponse() { }

    public GetUsersResponse(SharpOnvifCommon.Onvif.User[]? user)
    {
        User = user;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // A null or empty array writes no User elements at all.
        if (userField != null)
        {
            for (int i = 0; i < userField.Length; i++)
                writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "User", userField[i],
                    "http://www.onvif.org/ver10/schema", "User");
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Only User elements in the device namespace are taken; a User from another namespace
        // returns false.
        if (reader.LocalName == "User" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            reader.Append(ref userField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.User()));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader)
    {
        reader.Trim(ref userField);
    }
}
