/*
 * Carries one MetadataConfiguration as the Configuration element of a SetMetadataConfiguration
 * request and reads it back from that element. The response declares no members of its own.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetMetadataConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetMetadataConfigurationRequest : XmlContract
	{
		private MetadataConfiguration configurationField;

		[XmlElement(Order = 0)]
		public MetadataConfiguration Configuration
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

		public SetMetadataConfigurationRequest()
		{
		}

		public SetMetadataConfigurationRequest(MetadataConfiguration configuration)
		{
			configurationField = configuration;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element is named in the media namespace, and the type name MetadataConfiguration
			// is paired with the ver10 schema namespace.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// A fresh MetadataConfiguration is built for each matching element, so a duplicate
			// overwrites the first. A mismatch returns false and leaves the field null after the
			// parameterless constructor.
			if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				configurationField = reader.ReadElementObject(() => new MetadataConfiguration());
				return true;
			}
			return false;
		}
	}

	[XmlRoot("SetMetadataConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetMetadataConfigurationResponse : XmlContract
	{
	}
}
