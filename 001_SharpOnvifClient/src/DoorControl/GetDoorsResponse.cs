/*
 * Carries the doorcontrol GetDoorsResponse message, a list of Door objects written out as repeated
 * Door elements. While reading, each matching Door element is appended to the array as it arrives.
 * EndXmlRead then calls Trim on that array, and it does so only after every Append has run.
 */
namespace SharpOnvifClient.DoorControl;

using System;
using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("GetDoorsResponse", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class GetDoorsResponse : XmlContract {
    
    private Door[] doorField;
    
    [System.Xml.Serialization.XmlElement("Door", Order=0)]
    public Door[] Door {
        get {
            return this.doorField;
        }
        set {
            this.doorField = value;
        }
    }


    public GetDoorsResponse() {
    }

    public GetDoorsResponse(Door[] door) {
        this.doorField = door;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // A null array writes no Door elements, and an empty array writes none either because the
        // loop runs zero times.
        if (this.doorField != null) {
            for (int i = 0; i < this.doorField.Length; i++) {
                writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door", this.doorField[i], "http://www.onvif.org/ver10/doorcontrol/wsdl", "Door");
            }
        }
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        if (((reader.LocalName == "Door") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // Append takes the array by ref, so it can replace the array reference as Door
            // elements accumulate.
            reader.Append(ref this.doorField, ((Door)(reader.ReadElementObject<Door>(() => new Door()))));
            return true;
        }
        return false;
    }

    protected override void EndXmlRead(IXmlReader reader) {
        reader.Trim(ref this.doorField);
    }

    #endregion
}
