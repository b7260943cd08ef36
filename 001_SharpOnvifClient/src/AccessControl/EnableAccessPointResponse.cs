/*
 * Empty EnableAccessPointResponse body; it has no fields and no overrides of its own.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("EnableAccessPointResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class EnableAccessPointResponse : XmlContract
    {
        public EnableAccessPointResponse() { }
    }
}
