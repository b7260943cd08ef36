/*
 * Declares an empty response root for adding an event broker, with no fields or overrides.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events;

[XmlRootAttribute("AddEventBrokerResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]

public class AddEventBrokerResponse : XmlContract {


}
