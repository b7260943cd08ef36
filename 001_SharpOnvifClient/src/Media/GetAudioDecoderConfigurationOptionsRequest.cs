/*
 * Requests the audio decoder configuration options, narrowed by a configuration token and a
 * profile token. Both tokens are plain strings written as child elements in the media WSDL
 * namespace: ConfigurationToken first and ProfileToken second, matching their Order values.
 * Reading recognizes each token by its local name plus its namespace. It returns false for any
 * other child, so unrelated elements are not stored here.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurationOptions", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioDecoderConfigurationOptionsRequest : XmlContract
    {
        /// <summary>
        /// Null when the caller did not set it. The write path still passes it to
        /// WriteElementString, and the writer decides how a null value is handled.
        /// </summary>
        private string configurationTokenField;

        private string profileTokenField;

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

		[XmlElement(Order=1)]
		public string ProfileToken
		{
			get
			{
				return this.profileTokenField;
			}
			set
			{
				this.profileTokenField = value;
			}
		}

		public GetAudioDecoderConfigurationOptionsRequest()
		{
		}

		public GetAudioDecoderConfigurationOptionsRequest(
					string configurationToken,
					string profileToken)
		{
			this.configurationTokenField = configurationToken;
			this.profileTokenField = profileToken;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"ConfigurationToken", this.configurationTokenField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/media/wsdl", @"ProfileToken", this.profileTokenField);
        }


    
        /// <summary>
        /// A repeated token element overwrites the value read earlier, because each match simply
        /// assigns the field.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read ConfigurationToken
            if (reader.LocalName == @"ConfigurationToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.configurationTokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Read ProfileToken
            if (reader.LocalName == @"ProfileToken" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                this.profileTokenField = reader.ReadElementText();
            
                return true;
            }
        
            // Property not recognized
            return false;
        }


	}
}
