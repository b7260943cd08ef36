/*
 * Carries the SetAudioOutputConfiguration request body of the deviceIO namespace: one audio output
 * configuration, a persistence flag and any extension elements. WriteXmlContent emits them in
 * Configuration, ForcePersistence, extension order. ReadXmlElement fills the fields one child
 * element at a time. EndXmlRead runs after the children and calls Trim on the extension array that
 * Append built up.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetAudioOutputConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetAudioOutputConfigurationRequest : XmlContract
{
	private AudioOutputConfiguration configurationField;
	private bool forcePersistenceField;
	/// <summary>
	/// Collects every child element that ReadXmlElement does not match to a known field, including
	/// a Configuration or ForcePersistence element from a foreign namespace.
	/// </summary>
	private XmlElement[] anyField;

	[XmlElement(Order=0)]
	public AudioOutputConfiguration Configuration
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

	public SetAudioOutputConfigurationRequest()
	{
	}

	public SetAudioOutputConfigurationRequest(AudioOutputConfiguration configuration, bool forcePersistence, XmlElement[] any)
	{
		this.Configuration = configuration;
		this.ForcePersistence = forcePersistence;
		this.Any = any;
	}

	/// <summary>
	/// The write order follows the Order values on the properties; ForcePersistence is a bool, so
	/// it is written as false even when it was never set.
	/// </summary>
	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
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
					Configuration = reader.ReadElementObject(() => new AudioOutputConfiguration());
					return true;
				}
				break;

			case "ForcePersistence":
				if (reader.NamespaceUri != "http://www.onvif.org/ver10/deviceIO/wsdl") break;
				ForcePersistence = reader.ToBoolean(reader.ReadElementText());
				return true;
		}

		// Every unmatched child lands in the extensions, so this method returns true for every
		// child it sees.
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
