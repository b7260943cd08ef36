/*
 * Carries the single WsdlUrl string returned by a GetWsdlUrl call. WriteXmlContent writes it as a
 * device-namespace element, and ReadXmlElement reads it back as plain element text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetWsdlUrlResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetWsdlUrlResponse : XmlContract
{
    [XmlElement(Order = 0, DataType = "anyURI")]
    public string? WsdlUrl { get; set; }

    public GetWsdlUrlResponse() { }

    public GetWsdlUrlResponse(string? wsdlUrl)
    {
        WsdlUrl = wsdlUrl;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "WsdlUrl", WsdlUrl);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Matching requires both the local name and the device namespace; anything else returns
        // false.
        if (reader.LocalName == "WsdlUrl" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            WsdlUrl = reader.ReadElementText();
            return true;
        }
        return false;
    }
}
