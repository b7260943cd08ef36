/*
 * Empty response contract for the set-schedule operation. It declares no fields and overrides no
 * read or write step.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

[System.Xml.Serialization.XmlRootAttribute("SetScheduleResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SetScheduleResponse : SharpOnvifCommon.Xml.XmlContract {

    public SetScheduleResponse() {
    }
}
