/*
 * Request and response bodies for the system firmware upgrade call. The request wraps the firmware
 * as an AttachmentData element, writing it with its type name from the ONVIF schema namespace and
 * reading it through a factory that creates a new AttachmentData. The response carries a single
 * Message text element.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("UpgradeSystemFirmware", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class UpgradeSystemFirmwareRequest : XmlContract
{
    private AttachmentData firmwareField;

    public UpgradeSystemFirmwareRequest()
    {
    }

    public UpgradeSystemFirmwareRequest(AttachmentData firmware)
    {
        this.firmwareField = firmware;
    }

    [XmlElement(Order = 0)]
    public AttachmentData Firmware
    {
        get => firmwareField;
        set => firmwareField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element itself is in the device namespace while its type AttachmentData is named in
        // the schema namespace, so both name and namespace pairs are passed.
        writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "Firmware", firmwareField, "http://www.onvif.org/ver10/schema", "AttachmentData");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Firmware" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            // The lambda supplies a new AttachmentData for ReadElementObject, and the result
            // replaces any earlier Firmware value.
            this.firmwareField = reader.ReadElementObject(() => new AttachmentData());
            return true;
        }

        return false;
    }
}

[XmlRoot("UpgradeSystemFirmwareResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class UpgradeSystemFirmwareResponse : XmlContract
{
    private string messageField;

    public UpgradeSystemFirmwareResponse()
    {
    }

    public UpgradeSystemFirmwareResponse(string message)
    {
        this.messageField = message;
    }

    [XmlElement(Order = 0)]
    public string Message
    {
        get => messageField;
        set => messageField = value;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "Message", messageField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Same rule as the request: only Message in the device namespace is read, and other
        // elements return false.
        if (reader.LocalName == "Message" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            this.messageField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
