using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>Represents the request for the DoubleLockDoor method.</summary>
    [System.Xml.Serialization.XmlRoot("DoubleLockDoor", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoubleLockDoorRequest : XmlContract
    {
        /// <summary>
        /// The token of the door to double-lock; it is the only element this request writes or
        /// reads.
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

        /// <summary>Initializes a new instance of the <see cref="DoubleLockDoorRequest"/> class.</summary>
        public DoubleLockDoorRequest()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DoubleLockDoorRequest"/> class.</summary>
        /// <param name="token">The token.</param>
        public DoubleLockDoorRequest(string token)
        {
            this.tokenField = token;
        }

        #region XmlContract members

        /// <inheritdoc />
        protected override void WriteXmlContent(global::SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Token is written even when null; how a null string comes out depends on
            // WriteElementString.
            writer.WriteElementString("http://www.onvif.org/ver10/doorcontrol/wsdl", "Token", this.tokenField);
        }

        /// <inheritdoc />
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if ((reader.LocalName == "Token") && (reader.NamespaceUri == "http://www.onvif.org/ver10/doorcontrol/wsdl"))
            {
                this.tokenField = reader.ReadElementText();
                return true;
            }
            // Returning false leaves any other element to the base class rather than storing it,
            // unlike DoorState and DoorTamper, which keep unknown content.
            return false;
        }

        #endregion
    }

    /// <summary>Represents the response for the DoubleLockDoor method.</summary>
    [System.Xml.Serialization.XmlRoot("DoubleLockDoorResponse", Namespace = "http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public class DoubleLockDoorResponse : XmlContract
    {
        /// <summary>Initializes a new instance of the <see cref="DoubleLockDoorResponse"/> class.</summary>
        public DoubleLockDoorResponse()
        {
        }
    }
}
