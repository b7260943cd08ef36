/*
 * Carries the PTZ absolute-move request: a profile token, a target position and a speed, each
 * mapped to an element in the ver20 PTZ namespace. WriteXmlContent emits the three children in the
 * fixed order ProfileToken, Position, Speed, which matches the Order values on the properties.
 * ReadXmlElement matches incoming children by local name and namespace in any order. Both methods
 * use the same private fields as the properties and the three-argument constructor.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("AbsoluteMove", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class AbsoluteMoveRequest : XmlContract
    {
        
        private string profileTokenField;
        
        private PTZVector positionField;
        
        private PTZSpeed speedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProfileToken {
            get {
                return this.profileTokenField;
            }
            set {
                this.profileTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZVector Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZSpeed Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }

        public AbsoluteMoveRequest()
        {
        }

        public AbsoluteMoveRequest(string profileToken, PTZVector position, PTZSpeed speed)
        {
            profileTokenField = profileToken;
            positionField = position;
            speedField = speed;
        }

        /// <summary>
        /// Each element is qualified with the PTZ service namespace, while the Position and Speed
        /// payloads are typed against the ver10 schema namespace, so one message uses both
        /// namespaces. Reordering these calls changes the child order on the wire, away from the
        /// Order values declared on the properties.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Position", positionField, "http://www.onvif.org/ver10/schema", "PTZVector");
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", speedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
        }

        /// <summary>
        /// A child whose local name matches but whose namespace differs falls to the default branch
        /// and returns false, as does any unknown element, so this class does not store it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    profileTokenField = reader.ReadElementText();
                    return true;
                case "Position" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    positionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
                case "Speed" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    speedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                default: return false;
            }
        }
    }
}
