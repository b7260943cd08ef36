/*
 * Carries one audio encoder configuration returned by the device. WriteXmlContent emits it as a
 * media WSDL Configuration element and passes the schema namespace and the
 * AudioEncoderConfiguration type name along. ReadXmlElement builds a new AudioEncoderConfiguration
 * through the factory lambda and stores the result of ReadElementObject.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    [XmlRoot("GetAudioEncoderConfigurationResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioEncoderConfigurationResponse : XmlContract
    {
        /// <summary>
        /// Null until it is set or read.
        /// </summary>
        private SharpOnvifCommon.Onvif.AudioEncoderConfiguration configurationField;

		/// <summary>
		/// Audio encoder configuration
		/// </summary>
		[XmlElement(Order=0)]
		public SharpOnvifCommon.Onvif.AudioEncoderConfiguration Configuration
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

		public GetAudioEncoderConfigurationResponse()
		{
		}

		public GetAudioEncoderConfigurationResponse(
					SharpOnvifCommon.Onvif.AudioEncoderConfiguration configuration)
		{
			this.configurationField = configuration;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Configuration", this.configurationField, @"http://www.onvif.org/ver10/schema", @"AudioEncoderConfiguration");
        }


    
        /// <summary>
        /// Both the Configuration local name and the media WSDL namespace must match. A same-named
        /// element in another namespace returns false and is not stored.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Configuration
            if (reader.LocalName == @"Configuration" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.configurationField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioEncoderConfiguration());
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}
