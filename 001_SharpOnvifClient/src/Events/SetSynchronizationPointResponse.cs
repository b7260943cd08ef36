/*
 * Empty reply to SetSynchronizationPoint, rooted in the ONVIF events namespace and carrying no
 * fields or overridden hooks.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    // Response has no properties
    [XmlRoot("SetSynchronizationPointResponse", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class SetSynchronizationPointResponse : XmlContract
    {
        public SetSynchronizationPointResponse()
        {
        }
    }
}
