/*
 * Holds the body of an AddEventBroker request: one EventBroker element in the ONVIF events
 * namespace. It carries System.Xml.Serialization attributes and also its own WriteXmlContent and
 * ReadXmlElement overrides of XmlContract.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRoot("AddEventBroker", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
public class AddEventBrokerRequest : XmlContract
{
    private EventBrokerConfig eventBrokerField;


    [XmlElement(Order = 0)]
    public EventBrokerConfig EventBroker
    {
        get { return eventBrokerField; }
        set { eventBrokerField = value; }
    }

    public AddEventBrokerRequest()
    {
    }

    public AddEventBrokerRequest(EventBrokerConfig eventBroker)
    {
        eventBrokerField = eventBroker;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement("http://www.onvif.org/ver10/events/wsdl", "EventBroker", eventBrokerField, "http://www.onvif.org/ver10/events/wsdl", "EventBrokerConfig");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the local name and the namespace must match. Any other element returns false and
        // leaves eventBrokerField unchanged.
        if (reader.LocalName == "EventBroker" && reader.NamespaceUri == "http://www.onvif.org/ver10/events/wsdl")
        {
            eventBrokerField = reader.ReadElementObject<EventBrokerConfig>(() => new EventBrokerConfig());
            return true;
        }
        return false;
    }
}
