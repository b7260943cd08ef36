/*
 * Defines single-value PTZ message contracts: requests that each carry one token string and
 * responses that each carry one complex object typed in the ver10 schema namespace. Each class
 * pairs WriteXmlContent, which emits its one child in the ver20 PTZ namespace, with
 * ReadXmlElement. ReadXmlElement accepts only that child, by exact local name and namespace, and
 * stores it in the backing field shared with the property and constructor. Token strings are read
 * as raw element text. The configuration and options objects are built through a factory lambda
 * that ReadElementObject calls for a new instance.
 */
#pragma warning disable

namespace SharpOnvifClient.PTZ
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;
    
    
    /// <summary>
    /// Request for one PTZ configuration, identified by configuration token rather than by profile
    /// token.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetConfiguration", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationRequest : XmlContract
    {
        
        /// <summary>
        /// Token of the configuration to fetch; held as an opaque string and never parsed or
        /// checked here.
        /// </summary>
        private string pTZConfigurationTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PTZConfigurationToken {
            get {
                return this.pTZConfigurationTokenField;
            }
            set {
                this.pTZConfigurationTokenField = value;
            }
        }
    
        public GetConfigurationRequest()
        {
        }

        public GetConfigurationRequest(string pTZConfigurationToken)
        {
            pTZConfigurationTokenField = pTZConfigurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is PTZConfigurationToken, unlike the options request below, which
            // uses ConfigurationToken; each class matches only its own name on read.
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfigurationToken", pTZConfigurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PTZConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                pTZConfigurationTokenField = reader.ReadElementText();
                return true;
            }
            else return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationResponse : XmlContract
    {
        
        /// <summary>
        /// Holds a single configuration, unlike GetConfigurationsResponse, which holds an array; a
        /// second PTZConfiguration element read into this class overwrites the first instead of
        /// appending.
        /// </summary>
        private PTZConfiguration pTZConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZConfiguration PTZConfiguration {
            get {
                return this.pTZConfigurationField;
            }
            set {
                this.pTZConfigurationField = value;
            }
        }
    
        public GetConfigurationResponse()
        {
        }

        public GetConfigurationResponse(PTZConfiguration pTZConfiguration)
        {
            pTZConfigurationField = pTZConfiguration;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name and wrapper namespace are the PTZ service ones, while the last two
            // arguments give the ver10 schema type name and namespace of the payload.
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfiguration", pTZConfigurationField, "http://www.onvif.org/ver10/schema", "PTZConfiguration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PTZConfiguration" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                // The lambda supplies a new PTZConfiguration for each matching element, so any
                // earlier value is replaced, never merged.
                pTZConfigurationField = reader.ReadElementObject(() => new PTZConfiguration());
                return true;
            }
            else return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationOptions", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationOptionsRequest : XmlContract
    {
        
        /// <summary>
        /// Holds the value of the ConfigurationToken element, kept as raw text.
        /// </summary>
        private string configurationTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ConfigurationToken {
            get {
                return this.configurationTokenField;
            }
            set {
                this.configurationTokenField = value;
            }
        }
    
        public GetConfigurationOptionsRequest()
        {
        }

        public GetConfigurationOptionsRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matches ConfigurationToken only; a PTZConfigurationToken element sent to this class
            // returns false.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }
            else return false;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetConfigurationOptionsResponse : XmlContract
    {
        
        private PTZConfigurationOptions pTZConfigurationOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZConfigurationOptions PTZConfigurationOptions {
            get {
                return this.pTZConfigurationOptionsField;
            }
            set {
                this.pTZConfigurationOptionsField = value;
            }
        }
    
        public GetConfigurationOptionsResponse()
        {
        }

        public GetConfigurationOptionsResponse(PTZConfigurationOptions pTZConfigurationOptions)
        {
            pTZConfigurationOptionsField = pTZConfigurationOptions;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Follows the same pattern as the configuration response: the options object is
            // wrapped in a ver20 element but typed by the ver10 schema name
            // PTZConfigurationOptions.
            writer.WriteElement("http://www.onvif.org/ver20/ptz/wsdl", "PTZConfigurationOptions", pTZConfigurationOptionsField, "http://www.onvif.org/ver10/schema", "PTZConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PTZConfigurationOptions" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                // A fresh options object is created per matching element, so a repeated element
                // replaces the earlier one.
                pTZConfigurationOptionsField = reader.ReadElementObject(() => new PTZConfigurationOptions());
                return true;
            }
            else return false;
        }
    }
    
    /// <summary>
    /// Keyed by profile token rather than by configuration token, unlike the two requests above.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("GetCompatibleConfigurations", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
    public class GetCompatibleConfigurationsRequest : XmlContract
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
    
        public GetCompatibleConfigurationsRequest()
        {
        }

        public GetCompatibleConfigurationsRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Follows the same exact-match rule as the other token requests: the name and the
            // ver20 namespace must both match, otherwise false is returned.
            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }
            else return false;
        }
    }
}
