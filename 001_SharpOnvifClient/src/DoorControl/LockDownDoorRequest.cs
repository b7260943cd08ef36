/*
 * Builds and parses the doorcontrol LockDownDoor request, which carries a single door token as the
 * text of a Token element.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDownDoor", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDownDoorRequest : XmlContract {
    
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


    public LockDownDoorRequest() {
    }

    public LockDownDoorRequest(string token) {
        this.tokenField = token;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The token string becomes the text of a doorcontrol Token element.
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Both the local name and the namespace must match, so any other element returns false and
        // is not consumed here.
        if (((reader.LocalName == "Token") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The raw text is stored without any checks, and a repeated Token element replaces the
            // earlier value.
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }

    #endregion
}
