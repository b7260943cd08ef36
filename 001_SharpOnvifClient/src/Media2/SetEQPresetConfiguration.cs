/*
 * Sends one EQPreset as the Configuration element of a request whose root element is SetEQPreset,
 * and reads it back from that element. The response declares no members.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetEQPreset", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetEQPresetRequest : XmlContract
	{
		private EQPreset configurationField;

		[XmlElement(Order = 0)]
		public EQPreset Configuration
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

		public SetEQPresetRequest()
		{
		}

		public SetEQPresetRequest(EQPreset configuration)
		{
			configurationField = configuration;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element is named in the media namespace, and the type name EQPreset is paired
			// with the ver10 schema namespace.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "EQPreset");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// A matching element replaces any EQPreset read earlier. A name or namespace mismatch
			// returns false and leaves the field as it was.
			if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				configurationField = reader.ReadElementObject(() => new EQPreset());
				return true;
			}
			return false;
		}
	}

	[XmlRoot("SetEQPresetResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetEQPresetResponse : XmlContract
	{
	}
}
