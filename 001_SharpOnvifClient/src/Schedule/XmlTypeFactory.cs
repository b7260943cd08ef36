/*
 * Maps an XML type name and namespace to a new contract instance for four schedule type names.
 * Every other pair is passed to the common ONVIF factory.
 */
namespace SharpOnvifClient.Schedule;

using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
internal static class XmlTypeFactory {

    public static SharpOnvifCommon.Xml.XmlContract Create(string ns, string name) {
        // The name is matched first and the namespace second. A known name in another namespace
        // breaks out of the switch and reaches the fallback. For example, "SpecialDayGroup" in the
        // schedule namespace yields a new SpecialDayGroup, while the same name in any other
        // namespace is resolved by the common factory.
        switch (name) {
            case "Schedule":
                if ((ns == "http://www.onvif.org/ver10/schedule/wsdl")) {
                    return new Schedule();
                }
                break;
            case "ScheduleInfo":
                if ((ns == "http://www.onvif.org/ver10/schedule/wsdl")) {
                    return new ScheduleInfo();
                }
                break;
            case "SpecialDayGroup":
                if ((ns == "http://www.onvif.org/ver10/schedule/wsdl")) {
                    return new SpecialDayGroup();
                }
                break;
            case "SpecialDayGroupInfo":
                if ((ns == "http://www.onvif.org/ver10/schedule/wsdl")) {
                    return new SpecialDayGroupInfo();
                }
                break;
        }
        return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
