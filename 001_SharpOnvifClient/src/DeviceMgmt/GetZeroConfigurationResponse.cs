/*
 * Carries one optional NetworkZeroConfiguration object. It is written as a ZeroConfiguration
 * element in the device namespace and rebuilt from that element on read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("GetZeroConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class GetZeroConfigurationResponse : XmlContract
{
    [XmlElement(Order = 0)]
    public NetworkZeroConfiguration? ZeroConfiguration { get; set; }

    public GetZeroConfigurationResponse() { }

    public GetZeroConfigurationResponse(NetworkZeroConfiguration? zeroConfiguration)
    {
        ZeroConfiguration = zeroConfiguration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element is named ZeroConfiguration in the device namespace, while the schema
        // namespace and NetworkZeroConfiguration type name are passed alongside.
        writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "ZeroConfiguration", ZeroConfiguration,
            "http://www.onvif.org/ver10/schema", "NetworkZeroConfiguration");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A second matching element would replace the first here rather than add to it, because
        // this is a single property and not an array.
        if (reader.LocalName == "ZeroConfiguration" &&
            reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            ZeroConfiguration = reader.ReadElementObject(() => new NetworkZeroConfiguration());
            return true;
        }
        return false;
    }
}
