/*
 * Maps the empty AbsoluteMoveResponse root and the ContinuousMove request, which carries a profile
 * token, a PTZSpeed velocity and a timeout. The request writes its three children in the ver20 PTZ
 * namespace in property order. It reads them back by exact local name and namespace into the
 * fields shared with its properties and three-argument constructor.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("AbsoluteMoveResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class AbsoluteMoveResponse : XmlContract
    {
        
        public AbsoluteMoveResponse()
        {
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("ContinuousMove", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class ContinuousMoveRequest : XmlContract
    {
        
        private string profileTokenField;
        
        private PTZSpeed velocityField;
        
        /// <summary>
        /// Kept as raw duration text; nothing here parses or checks its format, so whatever string
        /// is set is sent and whatever text arrives is stored.
        /// </summary>
        private string timeoutField;
        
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
        public PTZSpeed Velocity {
            get {
                return this.velocityField;
            }
            set {
                this.velocityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="duration")]
        public string Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }

        public ContinuousMoveRequest()
        {
        }

        public ContinuousMoveRequest(string profileToken, PTZSpeed velocity, string timeout)
        {
            profileTokenField = profileToken;
            velocityField = velocity;
            timeoutField = timeout;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
            // Velocity is wrapped in a ver20 element but typed with the ver10 PTZSpeed name, the
            // same type AbsoluteMoveRequest uses for Speed.
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Velocity", velocityField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
            // Timeout is written through WriteElementString like the token, with no conversion to
            // or from a time value.
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "Timeout", timeoutField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    profileTokenField = reader.ReadElementText();
                    return true;
                case "Velocity" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    velocityField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                case "Timeout" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    // Read back as plain element text, matching how it is written.
                    timeoutField = reader.ReadElementText();
                    return true;
                // Unknown children and children from a foreign namespace return false and are not
                // stored.
                default: return false;
            }
        }
    }
}
