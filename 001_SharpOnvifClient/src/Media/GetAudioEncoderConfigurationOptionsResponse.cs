/*
 * Holds the audio encoder configuration options returned by the device as one
 * AudioEncoderConfigurationOptions object. Writing names the media WSDL Options element and adds
 * the schema namespace and the options type name. Reading creates a new options object through the
 * factory lambda and stores what ReadElementObject returns.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    [XmlRoot("GetAudioEncoderConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioEncoderConfigurationOptionsResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.AudioEncoderConfigurationOptions optionsField;

		/// <summary>
		/// Audio Encoder Configuration Options
		/// </summary>
		[XmlElement(Order=0)]
		public SharpOnvifCommon.Onvif.AudioEncoderConfigurationOptions Options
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

		public GetAudioEncoderConfigurationOptionsResponse()
		{
		}

		public GetAudioEncoderConfigurationOptionsResponse(
					SharpOnvifCommon.Onvif.AudioEncoderConfigurationOptions options)
		{
			this.optionsField = options;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Options", this.optionsField, @"http://www.onvif.org/ver10/schema", @"AudioEncoderConfigurationOptions");
        }


    
        /// <summary>
        /// Only an Options element in the media WSDL namespace is taken. Other children return
        /// false and leave the field unchanged.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Options
            if (reader.LocalName == @"Options" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.optionsField = reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioEncoderConfigurationOptions());
            
                return true;
            }
        
            // Property not recognized
            return false;
        }

	}
}
