/*
 * Models the LoadCertificates response, whose root element has no child content.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("LoadCertificatesResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class LoadCertificatesResponse : XmlContract
{
    public LoadCertificatesResponse() { }
}
