/*
 * Defines the request and response bodies for creating a special day group, both in the schedule
 * WSDL namespace: the request holds one SpecialDayGroup object and the response holds one token
 * string. Writing emits the single element. Reading accepts an element only when its local name
 * and namespace both match.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Schedule;

[XmlRoot("CreateSpecialDayGroup", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class CreateSpecialDayGroupRequest : XmlContract
{
    /// <summary>
    /// The group to send; it stays null unless the property or the one-argument constructor sets
    /// it.
    /// </summary>
    private SpecialDayGroup specialDayGroupField;

    [XmlElement(Order=0)]
    public SpecialDayGroup SpecialDayGroup
    {
        get => this.specialDayGroupField;
        set => this.specialDayGroupField = value;
    }

    public CreateSpecialDayGroupRequest() { }

    public CreateSpecialDayGroupRequest(SpecialDayGroup specialDayGroup)
    {
        this.specialDayGroupField = specialDayGroup;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup", this.specialDayGroupField,
            "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDayGroup");
    }

    /// <summary>
    /// Both checks are needed; a SpecialDayGroup element in any other namespace returns false and
    /// is left unread by this method.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "SpecialDayGroup" && reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
        {
            // A new SpecialDayGroup is built by the lambda and handed to the reader to populate,
            // so the field is replaced, not merged with an earlier value.
            this.specialDayGroupField = reader.ReadElementObject(() => new SpecialDayGroup());
            return true;
        }
        return false;
    }
}

[XmlRoot("CreateSpecialDayGroupResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class CreateSpecialDayGroupResponse : XmlContract
{
    private string tokenField;

    [XmlElement(Order=0)]
    public string Token
    {
        get => this.tokenField;
        set => this.tokenField = value;
    }

    public CreateSpecialDayGroupResponse() { }

    public CreateSpecialDayGroupResponse(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", this.tokenField);
    }

    /// <summary>
    /// The response's only content is its Token element; any other element makes this method return
    /// false.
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
