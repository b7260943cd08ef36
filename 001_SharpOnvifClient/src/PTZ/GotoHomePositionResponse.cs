/*
 * Represents the GotoHomePosition reply, which declares no fields and overrides none of the XML
 * methods.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GotoHomePositionResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GotoHomePositionResponse : XmlContract
{
    public GotoHomePositionResponse()
    {
    }
}
