/*
 * Empty SetSynchronizationPoint request body in the ONVIF events namespace, with no fields and no
 * read or write hooks.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Events
{
    // Request has no properties
    [XmlRoot("SetSynchronizationPoint", Namespace = "http://www.onvif.org/ver10/events/wsdl")]
    public class SetSynchronizationPointRequest : XmlContract
    {
        public SetSynchronizationPointRequest()
        {
        }
    }
}
