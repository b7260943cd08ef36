/*
 * Holds the audio decoder configuration options returned by the device as one
 * AudioDecoderConfigurationOptions object. The write side names the media WSDL Options element and
 * passes the schema namespace with the options type name. The read side creates a new options
 * object through the factory lambda and lets ReadElementObject fill it.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    [XmlRoot("GetAudioDecoderConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioDecoderConfigurationOptionsResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.AudioDecoderConfigurationOptions optionsField;

		/// <summary>
		/// Audio Decoder Configuration Options
		/// </summary>
		[XmlElement(Order=0)]
		public SharpOnvifCommon.Onvif.AudioDecoderConfigurationOptions Options
		{
			get
			{
				return this.optionsField;
			}
			set
			{
				this.optionsField = value;
			}
		}

		public GetAudioDecoderConfigurationOptionsResponse()
		{
		}

		public GetAudioDecoderConfigurationOptionsResponse(
					SharpOnvifCommon.Onvif.AudioDecoderConfigurationOptions options)
		{
			this.optionsField = options;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Options", this.optionsField, @"http://www.onvif.org/ver10/schema", @"AudioDecoderConfigurationOptions");
        }


    
        /// <summary>
        /// Only an Options element in the media WSDL namespace is accepted. Any other child returns
        /// false and leaves the field as it was.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Options
            if (reader.LocalName == @"Options" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.optionsField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioDecoderConfigurationOptions());
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}
