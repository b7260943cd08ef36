/*
 * Declares the empty ModifyArea reply root, adding no fields or overrides.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("ModifyAreaResponse", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class ModifyAreaResponse : XmlContract
    {
    }
}
