/*
 * Carries the SetAudioSourceConfiguration request: an audio source configuration, a persistence
 * flag and extension elements, all under the deviceIO namespace. On write the three go out in
 * their declared Order. On read each known child fills its field and anything else is appended to
 * the extensions. EndXmlRead then calls Trim on that array once the children are done.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetAudioSourceConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetAudioSourceConfigurationRequest : XmlContract
{
	private AudioSourceConfiguration configurationField;
	private bool forcePersistenceField;
	private XmlElement[] anyField;

	[XmlElement(Order=0)]
	public AudioSourceConfiguration Configuration
	{
		get { return configurationField; }
		set { configurationField = value; }
	}

	[XmlElement(Order=1)]
	public bool ForcePersistence
	{
		get { return forcePersistenceField; }
		set { forcePersistenceField = value; }
	}

	[XmlAnyElement(Order=2)]
	public XmlElement[] Any
	{
		get { return anyField; }
		set { anyField = value; }
	}

	public SetAudioSourceConfigurationRequest()
	{
	}

	public SetAudioSourceConfigurationRequest(AudioSourceConfiguration configuration, bool forcePersistence, XmlElement[] any)
	{
		this.Configuration = configuration;
		this.ForcePersistence = forcePersistence;
		this.Any = any;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The configuration is written with the ONVIF schema namespace and
		// AudioSourceConfiguration as its type, while the element itself sits in the deviceIO
		// namespace.
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
		writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "ForcePersistence", writer.ToXml(ForcePersistence));
		writer.WriteAny(Any);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Configuration":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
				{
					Configuration = reader.ReadElementObject(() => new AudioSourceConfiguration());
					return true;
				}
				break;

			case "ForcePersistence":
				// Returning early by break on a foreign namespace sends the element to the
				// extension list below rather than dropping it.
				if (reader.NamespaceUri != "http://www.onvif.org/ver10/deviceIO/wsdl") break;
				ForcePersistence = reader.ToBoolean(reader.ReadElementText());
				return true;
		}

		// Because of this fallback the method never returns false, unlike the request types that
		// keep no extension list.
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
