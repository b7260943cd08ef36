/*
 * Request and response bodies for the firmware upgrade call in the ONVIF device namespace. The
 * request carries one Version element and the response one ExpectedDownTime element. Each class
 * writes its single element, and reads it back only when both the local name and the namespace
 * match.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("UpgradeFirmware", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class UpgradeFirmwareRequest : XmlContract
{
    private string versionField;

    public UpgradeFirmwareRequest()
    {
    }

    /// <summary>
    /// The two constructors let the body be built empty and filled by reading, or built directly
    /// with the version to send.
    /// </summary>
    public UpgradeFirmwareRequest(string version)
    {
        this.versionField = version;
    }

    [XmlElement(Order = 0)]
    public string Version
    {
        get => versionField;
        set => versionField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Version", versionField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A Version element in any other namespace, or any other element, returns false and leaves
        // versionField unchanged.
        if (reader.LocalName == "Version" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            this.versionField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}

[XmlRoot("UpgradeFirmwareResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class UpgradeFirmwareResponse : XmlContract
{
    private string expectedDownTimeField;

    public UpgradeFirmwareResponse()
    {
    }

    public UpgradeFirmwareResponse(string expectedDownTime)
    {
        this.expectedDownTimeField = expectedDownTime;
    }

    /// <summary>
    /// The duration is kept as raw text; nothing here parses it or checks it against the duration
    /// format.
    /// </summary>
    [XmlElement(Order = 0, DataType = "duration")]
    public string ExpectedDownTime
    {
        get => expectedDownTimeField;
        set => expectedDownTimeField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "ExpectedDownTime", expectedDownTimeField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A duplicate ExpectedDownTime element replaces the earlier value; other elements return
        // false.
        if (reader.LocalName == "ExpectedDownTime" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            this.expectedDownTimeField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
