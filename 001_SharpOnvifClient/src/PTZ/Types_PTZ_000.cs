/*
 * Holds four PTZ message contracts: the CreatePresetTour request and response, each carrying one
 * token string, and the GetConfigurations request and response. Each class writes its children in
 * the ver20 PTZ namespace and reads them back into the field its property and constructor set. The
 * configurations response differs because it holds a repeated element. On read it grows an array
 * one element at a time with Append, and EndXmlRead passes that array to Trim. On write it emits
 * one element per array entry.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    [System.Xml.Serialization.XmlRootAttribute("CreatePresetTour", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class CreatePresetTourRequest : XmlContract
    {
        
        private string profileTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProfileToken {
            get {
                return this.profileTokenField;
            }
            set {
                this.profileTokenField = value;
            }
        }
    
        public CreatePresetTourRequest()
        {
        }

        public CreatePresetTourRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both name and namespace must match; a ProfileToken element from any other namespace
            // makes this return false and is not stored.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }
            else return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("CreatePresetTourResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class CreatePresetTourResponse : XmlContract
    {
        
        private string presetTourTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PresetTourToken {
            get {
                return this.presetTourTokenField;
            }
            set {
                this.presetTourTokenField = value;
            }
        }
    
        public CreatePresetTourResponse()
        {
        }

        public CreatePresetTourResponse(string presetTourToken)
        {
            presetTourTokenField = presetTourToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PresetTourToken", presetTourTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PresetTourToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                presetTourTokenField = reader.ReadElementText();
                return true;
            }
            else return false;
        }
    }
    
    /// <summary>
    /// Has no fields or overrides, so it serialises as just the empty GetConfigurations root
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurations", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationsRequest : XmlContract
    {
        
        public GetConfigurationsRequest()
        {
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationsResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationsResponse : XmlContract
    {
        
        private PTZConfiguration[] pTZConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute("PTZConfiguration", Order=0)]
        public PTZConfiguration[] PTZConfiguration {
            get {
                return this.pTZConfigurationField;
            }
            set {
                this.pTZConfigurationField = value;
            }
        }
    
        public GetConfigurationsResponse()
        {
        }

        public GetConfigurationsResponse(PTZConfiguration[] pTZConfiguration)
        {
            pTZConfigurationField = pTZConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an empty array both write nothing, so the two cannot be told apart
            // once serialised; with three entries, three sibling PTZConfiguration elements are
            // written in array order.
            if (pTZConfigurationField != null) {
                for (int i = 0; i < pTZConfigurationField.Length; ++i) {
                    writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfiguration", pTZConfigurationField[i], "http://www.onvif.org/ver10/schema", "PTZConfiguration");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PTZConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                // Each matching element is parsed into a fresh PTZConfiguration and appended, so
                // repeated elements accumulate in document order rather than replacing one
                // another.
                reader.Append(ref pTZConfigurationField, reader.ReadElementObject(() => new PTZConfiguration()));
                return true;
            }
            else return false;
        }
        
        /// <summary>
        /// Trim is applied to the same field Append filled during element reading; if the array
        /// field is renamed, both calls must move together.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref pTZConfigurationField);
        }
    }
}
