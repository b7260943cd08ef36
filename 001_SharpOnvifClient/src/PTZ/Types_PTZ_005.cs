/*
 * Maps the empty ContinuousMoveResponse root and the GeoMove request, which sends a profile token,
 * a GeoLocation target, a PTZSpeed and two float area sizes. The floats follow the Specified-flag
 * pattern: the writer emits AreaHeight or AreaWidth only when its flag is true, and the reader
 * sets the flag when the element appears. The five-argument constructor sets both flags, so values
 * passed to it are always written. Target and Speed are complex objects read through factory
 * lambdas, and the profile token is plain text.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("ContinuousMoveResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class ContinuousMoveResponse : XmlContract
    {
        
        public ContinuousMoveResponse()
        {
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GeoMove", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GeoMoveRequest : XmlContract
    {
        
        private string profileTokenField;

        private GeoLocation targetField;
        
        private PTZSpeed speedField;
        
        /// <summary>
        /// A float paired with areaHeightFieldSpecified; a zero here cannot be told apart from an
        /// unset value without checking the flag.
        /// </summary>
        private float areaHeightField;

        private bool areaHeightFieldSpecified;
        
        private float areaWidthField;

        private bool areaWidthFieldSpecified;
        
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
        public GeoLocation Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float AreaHeight {
            get {
                return this.areaHeightField;
            }
            set {
                this.areaHeightField = value;
            }
        }
    
        /// <summary>
        /// The flag is never serialised itself; it only decides whether AreaHeight is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaHeightSpecified {
            get {
                return this.areaHeightFieldSpecified;
            }
            set {
                this.areaHeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float AreaWidth {
            get {
                return this.areaWidthField;
            }
            set {
                this.areaWidthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaWidthSpecified {
            get {
                return this.areaWidthFieldSpecified;
            }
            set {
                this.areaWidthFieldSpecified = value;
            }
        }

        /// <summary>
        /// Leaves both Specified flags false, so AreaHeight and AreaWidth set later through their
        /// properties are not written unless AreaHeightSpecified and AreaWidthSpecified are also
        /// set to true.
        /// </summary>
        public GeoMoveRequest()
        {
        }

        /// <summary>
        /// Marks both areas as specified, so this constructor offers no way to omit them. For
        /// example, new GeoMoveRequest(token, target, speed, 0f, 0f) still writes AreaHeight and
        /// AreaWidth elements holding zero.
        /// </summary>
        public GeoMoveRequest(string profileToken, GeoLocation target, PTZSpeed speed, float areaHeight, float areaWidth)
        {
            profileTokenField = profileToken;
            targetField = target;
            speedField = speed;
            areaHeightField = areaHeight;

            areaHeightFieldSpecified = true;
            areaWidthField = areaWidth;

            areaWidthFieldSpecified = true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
            // Target and Speed are complex values wrapped in ver20 elements and typed by their
            // ver10 schema names.
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Target", targetField, "http://www.onvif.org/ver10/schema", "GeoLocation");
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "Speed", speedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
            if (areaHeightFieldSpecified) {
                // The float is turned into text by writer.ToXml and written as a simple element,
                // not as a typed object.
                writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "AreaHeight", writer.ToXml(areaHeightField));
            }
            if (areaWidthFieldSpecified) {
                writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "AreaWidth", writer.ToXml(areaWidthField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    profileTokenField = reader.ReadElementText();
                    return true;
                case "Target" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    targetField = reader.ReadElementObject(() => new GeoLocation());
                    return true;
                case "Speed" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    speedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                case "AreaHeight" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    // The text is converted with reader.ToSingle, which mirrors writer.ToXml on
                    // the write side. The flag is set only after this line completes, so if
                    // ToSingle throws, the flag keeps its earlier value.
                    areaHeightField = reader.ToSingle(reader.ReadElementText());

                    areaHeightFieldSpecified = true;
                    return true;
                case "AreaWidth" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
                    areaWidthField = reader.ToSingle(reader.ReadElementText());

                    areaWidthFieldSpecified = true;
                    return true;
                // Any other child returns false and is not stored.
                default: return false;
            }
        }
    }
}
