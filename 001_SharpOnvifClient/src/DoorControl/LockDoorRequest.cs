/*
 * Builds and parses the doorcontrol LockDoor request, whose only content is a door token carried
 * as the text of a Token element.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDoor", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDoorRequest : XmlContract {
    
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


    public LockDoorRequest() {
    }

    public LockDoorRequest(string token) {
        this.tokenField = token;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The token is written as the text of a Token element in the doorcontrol namespace.
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // Only a Token element in the doorcontrol namespace is consumed. Any other element, or a
        // Token in another namespace, returns false.
        if (((reader.LocalName == "Token") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The text is kept exactly as read, and a second Token element overwrites the first.
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }

    #endregion
}
