using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents the request for the GetDoorState method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorState", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorStateRequest : XmlContract
    {
        /// <summary>
        /// The token of the door whose state is requested; it is the only element written or read.
        /// </summary>
        private string tokenField;

        /// <summary>Gets or sets the token.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorStateRequest"/> class.</summary>
        public GetDoorStateRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorStateRequest"/> class.</summary>
        /// <param name="token">The token.</param>
        public GetDoorStateRequest(string token)
        {
            this.tokenField = token;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any element other than Token in the door control namespace is left to the base class
            // and not stored.
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>Represents the response for the GetDoorState method.</summary>
    [System.Xml.Serialization.XmlRoot("GetDoorStateResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class GetDoorStateResponse : XmlContract
    {
        /// <summary>
        /// Holds the one DoorState element of the response; it stays null if the response has none.
        /// </summary>
        private DoorState doorStateField;

        /// <summary>Gets or sets the state of the door.</summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public DoorState DoorState
        {
            get
            {
                return this.doorStateField;
            }
            set
            {
                this.doorStateField = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorStateResponse"/> class.</summary>
        public GetDoorStateResponse()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetDoorStateResponse"/> class.</summary>
        /// <param name="doorState">The state of the door.</param>
        public GetDoorStateResponse(DoorState doorState)
        {
            this.doorStateField = doorState;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Written under the element name DoorState and the XML type DoorState, both in the
            // door control namespace.
            writer.WriteElement("http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorState", this.doorStateField, "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoorState");
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "DoorState") && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))
            {
                // A new DoorState is built and filled from the element, replacing any value
                // already held.
                this.doorStateField = reader.ReadElementObject(() => new DoorState());
                return true;
            }
            return false;
        }

        #endregion
    }
}
