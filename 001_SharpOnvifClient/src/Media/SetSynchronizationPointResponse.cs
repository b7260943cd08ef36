/*
 * Stands for the SetSynchronizationPointResponse body, a media-namespace element with no members
 * of its own.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("SetSynchronizationPointResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class SetSynchronizationPointResponse : XmlContract
    {
    }
}
