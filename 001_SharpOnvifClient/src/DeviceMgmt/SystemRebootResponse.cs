/*
 * Request and response bodies for the system reboot call: the request carries no data, and the
 * response carries a single Message element in the ONVIF device namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("SystemReboot", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class SystemRebootRequest : XmlContract
{
}

[XmlRoot("SystemRebootResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class SystemRebootResponse : XmlContract
{
    private string messageField;

    /// <summary>
    /// The empty constructor leaves Message null until it is set or read.
    /// </summary>
    public SystemRebootResponse()
    {
    }

    public SystemRebootResponse(string message)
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
        // Only a Message element in the device namespace is taken; anything else returns false.
        if (reader.LocalName == "Message" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
        {
            this.messageField = reader.ReadElementText();
            return true;
        }

        return false;
    }
}
