/*
 * Builds and parses the doorcontrol LockOpenDoor request, whose one value is a door token sent as
 * the text of a Token element.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockOpenDoor", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockOpenDoorRequest : XmlContract {
    
    private string tokenField;
    
    [System.Xml.Serialization.XmlElement(Order=0)]
    public string Token {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }


    public LockOpenDoorRequest() {
    }

    public LockOpenDoorRequest(string token) {
        this.tokenField = token;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The token string is written as a doorcontrol Token element.
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Only a doorcontrol Token element is taken. Other names, or Token in another namespace,
        // return false.
        if (((reader.LocalName == "Token") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The raw text is kept unchanged, and a second Token element overwrites the value read
            // before it.
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }

    #endregion
}
