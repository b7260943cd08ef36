/*
 * Asks for one audio decoder configuration, identified by its token. The token is the only
 * content: it is written as a ConfigurationToken element in the media WSDL namespace and read back
 * when a child with that name and namespace appears.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfiguration", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioDecoderConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Null with the parameterless constructor until it is set or read.
        /// </summary>
        private string configurationTokenField;

		[XmlElement(Order=0)]
		public string ConfigurationToken
		{
			get
			{
				return this.configurationTokenField;
			}
			set
			{
				this.configurationTokenField = value;
			}
		}

		public GetAudioDecoderConfigurationRequest()
		{
		}

		public GetAudioDecoderConfigurationRequest(
					string configurationToken)
		{
			this.configurationTokenField = configurationToken;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"ConfigurationToken", this.configurationTokenField);
        }


    
        /// <summary>
        /// Any other child yields false. A second ConfigurationToken element overwrites the first,
        /// so the last one read wins.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read ConfigurationToken
            if (reader.LocalName == @"ConfigurationToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.configurationTokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Property not recognized
            return false;
        }


	}
}
