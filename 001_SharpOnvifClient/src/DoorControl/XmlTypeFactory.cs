/*
 * Creates an empty doorcontrol object for a namespace and type name. Door, DoorInfo and
 * DoorInfoBase are handled here, and every other pair is passed to the shared ONVIF factory.
 */
namespace SharpOnvifClient.DoorControl;

using SharpOnvifCommon.Xml;

internal static class XmlTypeFactory  {
    
    public static XmlContract Create(string ns, string name) {
        // The match is on name first and namespace second. For example, "Door" in another
        // namespace breaks out of its case and reaches the shared factory.
        switch (name) {
            case "Door": {
                    if ((ns == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
						return new Door(); 
                    }
                    break;
                }
            case "DoorInfo": {
                    if ((ns == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
						return new DoorInfo(); 
                    }
                    break;
                }
            case "DoorInfoBase": {
                    if ((ns == "http://www.onvif.org/ver10/doorcontrol/wsdl")) {
						return new DoorInfoBase(); 
                    }
                    break;
                }
        }
        // Any pair not handled above, including each name not listed, is delegated here.
        return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
