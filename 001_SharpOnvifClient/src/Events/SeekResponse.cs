/*
 * Empty SeekResponse body in the events namespace; the reply carries no data, so the class defines
 * no fields.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    // Response has no properties
    [XmlRoot("SeekResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class SeekResponse : XmlContract
    {
        public SeekResponse()
        {
        }
    }
}
