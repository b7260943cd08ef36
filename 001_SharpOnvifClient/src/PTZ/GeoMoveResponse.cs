/*
 * Maps the empty GeoMoveResponse root element of the PTZ service; with no fields, nothing is read
 * from or written into its body.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("GeoMoveResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GeoMoveResponse : XmlContract
    {
        
        public GeoMoveResponse()
        {
        }
    }
}
