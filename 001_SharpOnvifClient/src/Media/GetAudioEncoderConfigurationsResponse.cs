/*
 * Carries the list of audio encoder configurations returned by the device. Writing walks the array
 * and emits one Configurations element per item in the media WSDL namespace, with the schema type
 * name attached; a null or empty array produces no elements. Reading handles one matching child at
 * a time, builds an AudioEncoderConfiguration for it and adds it to the array through Append.
 * EndXmlRead then passes the array to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Onvif;

    [XmlRoot("GetAudioEncoderConfigurationsResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioEncoderConfigurationsResponse : XmlContract
    {
        private SharpOnvifCommon.Onvif.AudioEncoderConfiguration[] configurationsField;

		/// <summary>
		/// List of Audio Encoder Configurations
		/// </summary>
		[XmlElement("Configurations", Order=0)]
		public SharpOnvifCommon.Onvif.AudioEncoderConfiguration[] Configurations
		{
			get
			{
				return this.configurationsField;
			}
			set
			{
				this.configurationsField = value;
			}
		}

		public GetAudioEncoderConfigurationsResponse()
		{
		}

		public GetAudioEncoderConfigurationsResponse(
					SharpOnvifCommon.Onvif.AudioEncoderConfiguration[] configurations)
		{
			this.configurationsField = configurations;
		}

    
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            // Keeps a null array from throwing when Length is read.
            if ((this.configurationsField != null))
            {
                for (int i = 0; i < this.configurationsField.Length; i++)
                {
                    writer.WriteElement(@"http://www.onvif.org/ver10/media/wsdl", @"Configurations", this.configurationsField[i], @"http://www.onvif.org/ver10/schema", @"AudioEncoderConfiguration");
                }
            }
        }


    
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Read Configurations
            if (reader.LocalName == @"Configurations" && reader.NamespaceUri == @"http://www.onvif.org/ver10/media/wsdl")
            {
                {
                    // Read array element configurationsField
                    reader.Append(ref this.configurationsField, reader.ReadElementObject(() => new SharpOnvifCommon.Onvif.AudioEncoderConfiguration()));
                }
            
                // Two Configurations children mean two passes through this branch and two Append
                // calls, before Trim runs in EndXmlRead.
                return true;
            }
        
            // Property not recognized
            return false;
        }


    
        /// <summary>
        /// Trim takes the array by ref, so the field may refer to a different array afterwards.
        /// </summary>
        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            // Cleanup array elements
            reader.Trim(ref this.configurationsField);
        }
	}
}
