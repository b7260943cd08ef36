/*
 * Builds and parses the doorcontrol LockDownReleaseDoor request, which carries one door token as
 * the text of a Token element.
 */
namespace SharpOnvifClient.DoorControl;

using System.Xml;
using SharpOnvifCommon.Xml;

// Generated C# code from the XML Schema.

[System.Xml.Serialization.XmlRoot("LockDownReleaseDoor", Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public partial class LockDownReleaseDoorRequest : XmlContract {
    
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


    public LockDownReleaseDoorRequest() {
    }

    public LockDownReleaseDoorRequest(string token) {
        this.tokenField = token;
    }

    #region XmlContract Members

    protected override void WriteXmlContent(IXmlWriter writer) {
        // The token is written as the text of a single Token element in the doorcontrol namespace.
        writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader) {
        // A Token element is consumed only when it is in the doorcontrol namespace. Every other
        // element makes this method return false.
        if (((reader.LocalName == "Token") 
                    && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))) {
            // The element text is stored as is, so a later Token element in the same message
            // overwrites an earlier one.
            this.tokenField = reader.ReadElementText();
            return true;
        }
        return false;
    }

    #endregion
}
