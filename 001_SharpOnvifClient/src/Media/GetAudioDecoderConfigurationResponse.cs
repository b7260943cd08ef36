/*
 * Carries one audio decoder configuration returned by the device. WriteXmlContent emits it as a
 * Configuration element in the media WSDL namespace and passes the schema namespace and the
 * AudioDecoderConfiguration type name along. ReadXmlElement builds a new AudioDecoderConfiguration
 * through the factory lambda and stores what ReadElementObject returns.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    [XmlRoot("GetAudioDecoderConfigurationResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioDecoderConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Null until it is set or read.
        /// </summary>
        private SharpOnvifCommon.Onvif.AudioDecoderConfiguration configurationField;

		/// <summary>
		/// Audio decoder configuration
		/// </summary>
		[XmlElement(Order=0)]
		public SharpOnvifCommon.Onvif.AudioDecoderConfiguration Configuration
		{
			get
			{
				return this.configurationField;
			}
			set
			{
				this.configurationField = value;
			}
		}

		public GetAudioDecoderConfigurationResponse()
		{
		}

		public GetAudioDecoderConfigurationResponse(
					SharpOnvifCommon.Onvif.AudioDecoderConfiguration configuration)
		{
			this.configurationField = configuration;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Configuration", this.configurationField, @"http://www.onvif.org/ver10/schema", @"AudioDecoderConfiguration");
        }


    
        /// <summary>
        /// A match needs both the Configuration local name and the media WSDL namespace. A
        /// Configuration element in another namespace returns false and is not stored.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Configuration
            if (reader.LocalName == @"Configuration" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.configurationField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioDecoderConfiguration());
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}
