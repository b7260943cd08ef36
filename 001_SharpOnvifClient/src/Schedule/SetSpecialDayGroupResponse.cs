/*
 * Empty response contract for the set-special-day-group operation. It declares no fields and
 * overrides no read or write step.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

[System.Xml.Serialization.XmlRootAttribute("SetSpecialDayGroupResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
public class SetSpecialDayGroupResponse : SharpOnvifCommon.Xml.XmlContract {

    public SetSpecialDayGroupResponse() {
    }
}
