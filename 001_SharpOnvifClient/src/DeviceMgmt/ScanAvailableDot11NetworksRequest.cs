/*
 * Request body naming, through InterfaceToken, the interface on which to scan for 802.11 networks.
 * The token is written as a single InterfaceToken text element in the device namespace. It is read
 * back from an element with that same name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("ScanAvailableDot11Networks", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class ScanAvailableDot11NetworksRequest : XmlContract
{
    private string interfaceTokenField;

    /// <remarks/>
    [XmlElement(Order = 0)]
    public string InterfaceToken
    {
        get
        {
            return this.interfaceTokenField;
        }

        set
        {
            this.interfaceTokenField = value;
        }
    }

    public ScanAvailableDot11NetworksRequest()
    {
    }

    public ScanAvailableDot11NetworksRequest(string interfaceToken)
    {
        interfaceTokenField = interfaceToken;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Unlike the array-based bodies, this write has no null check. It always passes
        // interfaceTokenField to WriteElementString.
        writer.WriteElementString(
            "http://www.onvif.org/ver10/device/wsdl",
            "InterfaceToken",
            interfaceTokenField
        );
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "InterfaceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // A repeated InterfaceToken element replaces the earlier token.
            interfaceTokenField = reader.ReadElementText();

            return true;
        }

        return false;
    }
}
