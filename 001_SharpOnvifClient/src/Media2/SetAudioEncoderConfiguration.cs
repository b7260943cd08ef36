/*
 * Carries a single AudioEncoder2Configuration in the Configuration element of a
 * SetAudioEncoderConfiguration request, writing and reading only that element. The response
 * declares no members of its own.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetAudioEncoderConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetAudioEncoderConfigurationRequest : XmlContract
	{
		private AudioEncoder2Configuration configurationField;

		[XmlElement(Order = 0)]
		public AudioEncoder2Configuration Configuration
		{
			get
			{
				return configurationField;
			}
			set
			{
				configurationField = value;
			}
		}

		public SetAudioEncoderConfigurationRequest()
		{
		}

		public SetAudioEncoderConfigurationRequest(AudioEncoder2Configuration configuration)
		{
			configurationField = configuration;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element name and namespace come from the media WSDL, while the type name
			// AudioEncoder2Configuration is paired with the ver10 schema namespace.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "AudioEncoder2Configuration");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// The factory creates a fresh AudioEncoder2Configuration for each matching element, so
			// a second Configuration element replaces the first. Any other element returns false.
			if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				configurationField = reader.ReadElementObject(() => new AudioEncoder2Configuration());
				return true;
			}
			return false;
		}
	}

	[XmlRoot("SetAudioEncoderConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetAudioEncoderConfigurationResponse : XmlContract
	{
	}
}
