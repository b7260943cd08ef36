/*
 * Empty GetAllCRLs request body for the ONVIF advanced security service; it declares no fields or
 * overrides.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCRLs", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCRLsRequest : XmlContract
    {
    }
}
