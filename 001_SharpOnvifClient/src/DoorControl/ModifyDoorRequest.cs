/*
 * Builds and parses the doorcontrol ModifyDoor request, which carries one Door object as its only
 * element. Reading rebuilds that Door by handing a factory lambda to ReadElementObject.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("ModifyDoor", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class ModifyDoorRequest : XmlContract {
    
    private Door doorField;
    
    [System.Xml.Serialization.XmlElement(Order=0)]
    public Door Door {
        get {
            return this.doorField;
        }
        set {
            this.doorField = value;
        }
    }


    public ModifyDoorRequest() {
    }

    public ModifyDoorRequest(Door door) {
        this.doorField = door;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The trailing namespace and name pair passed after the field is the Door type pair,
        // separate from the element name.
        writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door", this.doorField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "Door");
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        if (((reader.LocalName == "Door") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The lambda supplies the empty Door that the reader fills. A second Door element
            // replaces the first, since the field holds one object.
            this.doorField = ((Door)(reader.ReadElementObject<Door>(() => new Door())));
            return true;
        }
        return false;
    }

    #endregion
}
