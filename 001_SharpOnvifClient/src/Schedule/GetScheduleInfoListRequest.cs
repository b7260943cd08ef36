/*
 * Request body for listing schedule info a page at a time, with an optional integer Limit and a
 * StartReference string, both in the schedule WSDL namespace. A separate Specified flag tracks
 * whether Limit is present, apart from its value. Writing checks this flag and reading sets it, so
 * a request that is read back keeps whether Limit was there.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Schedule;

[XmlRoot("GetScheduleInfoList", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
public class GetScheduleInfoListRequest : XmlContract
{
    private int limitField;
    /// <summary>
    /// This flag must be true for Limit to be written. Assigning the Limit property alone does not
    /// set it, so a default-constructed request with Limit = 5 still sends no Limit element.
    /// </summary>
    private bool limitFieldSpecified;
    private string startReferenceField;

    [XmlElement(Order=0)]
    public int Limit
    {
        get => this.limitField;
        set => this.limitField = value;
    }

    /// <summary>
    /// XmlIgnore keeps the flag out of XmlSerializer output; it steers WriteXmlContent only.
    /// </summary>
    [XmlIgnore]
    public bool LimitSpecified 
    {
        get => this.limitFieldSpecified;
        set => this.limitFieldSpecified = value;
    }

    [XmlElement(Order=1)]
    public string StartReference
    {
        get => this.startReferenceField;
        set => this.startReferenceField = value;
    }

    public GetScheduleInfoListRequest() { }

    public GetScheduleInfoListRequest(int limit, string startReference)
    {
        this.limitField = limit;
        this.limitFieldSpecified = true;
        this.startReferenceField = startReference;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        if (this.limitFieldSpecified) {
            writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Limit", writer.ToXml(this.limitField));
        }
        writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "StartReference", this.startReferenceField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        switch (reader.LocalName) {
            case "Limit":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
                {
                    // The text is parsed with reader.ToInt32, and the flag is set so that writing
                    // the object again emits Limit.
                    this.limitField = reader.ToInt32(reader.ReadElementText());
                    this.limitFieldSpecified = true;
                    return true;
                }
                break;
            case "StartReference":
                if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
                {
                    this.startReferenceField = reader.ReadElementText();
                    return true;
                }
                break;
        }
        return false;
    }
}
