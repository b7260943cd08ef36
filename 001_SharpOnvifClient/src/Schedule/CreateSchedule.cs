/*
 * Defines the request and response bodies for creating a schedule, both in the schedule WSDL
 * namespace: the request carries one Schedule object and the response carries one token string.
 * Each class writes its single element in WriteXmlContent. When reading, ReadXmlElement claims an
 * element only if both its local name and its namespace match.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Schedule;

[XmlRoot("CreateSchedule", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class CreateScheduleRequest : XmlContract
{
    /// <summary>
    /// Holds the schedule to send; it stays null if the parameterless constructor is used and the
    /// property is never assigned.
    /// </summary>
    private Schedule scheduleField;

    [XmlElement(Order=0)]
    public Schedule Schedule
    {
        get => this.scheduleField;
        set => this.scheduleField = value;
    }

    public CreateScheduleRequest() { }

    public CreateScheduleRequest(Schedule schedule)
    {
        this.scheduleField = schedule;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Schedule", this.scheduleField,
            "http://www.onvif.org/ver10/schedule/wsdl", "Schedule");
    }

    /// <summary>
    /// An element with the right local name but a different namespace is rejected; returning false
    /// means this method read nothing from the reader.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Schedule" && reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
        {
            // The lambda supplies a new Schedule for the reader to fill, so any earlier value in
            // the field is replaced rather than merged.
            this.scheduleField = reader.ReadElementObject(() => new Schedule());
            return true;
        }
        return false;
    }
}

[XmlRoot("CreateScheduleResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class CreateScheduleResponse : XmlContract
{
    /// <summary>
    /// Set from the text of a matching Token element; it stays null when no such element is read.
    /// </summary>
    private string tokenField;

    [XmlElement(Order=0)]
    public string Token
    {
        get => this.tokenField;
        set => this.tokenField = value;
    }

    public CreateScheduleResponse() { }

    public CreateScheduleResponse(string token)
    {
        this.tokenField = token;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Token", this.tokenField);
    }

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
