/*
 * Holds the request and response bodies for deleting a special day group by token. The request
 * carries a single Token element in the schedule WSDL namespace, and the response declares nothing
 * of its own.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Schedule;

[XmlRoot("DeleteSpecialDayGroup", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class DeleteSpecialDayGroupRequest : XmlContract
{
    private string tokenField;

    [XmlElement(Order=0)]
    public string Token
    {
        get => this.tokenField;
        set => this.tokenField = value;
    }

    public DeleteSpecialDayGroupRequest() { }

    public DeleteSpecialDayGroupRequest(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", this.tokenField);
    }

    /// <summary>
    /// Only a Token element in the schedule namespace is taken; for anything else this method
    /// returns false without reading.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
        {
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }
}

/// <summary>
/// Has no fields or overrides, so XmlContract alone decides how it is read and written.
/// </summary>
[XmlRoot("DeleteSpecialDayGroupResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class DeleteSpecialDayGroupResponse : XmlContract
{
    public DeleteSpecialDayGroupResponse() { }
}
