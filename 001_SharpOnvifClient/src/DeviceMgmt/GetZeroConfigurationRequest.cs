/*
 * Models the parameterless GetZeroConfiguration request, whose root element has no child content.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetZeroConfiguration", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetZeroConfigurationRequest : XmlContract
{
    public GetZeroConfigurationRequest() { }
}
