/*
 * Carries the SetVideoSourceConfiguration request body in the deviceIO namespace: a video source
 * configuration, a persistence flag and extension elements. WriteXmlContent emits them in declared
 * Order. ReadXmlElement fills the two known fields and appends every other child to the
 * extensions. EndXmlRead calls Trim on that array once the children are read.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetVideoSourceConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetVideoSourceConfigurationRequest : XmlContract
{
	private VideoSourceConfiguration configurationField;
	private bool forcePersistenceField;
	/// <summary>
	/// Gathers each child that the switch below does not claim, in the order the children arrive.
	/// </summary>
	private XmlElement[] anyField;

	[XmlElement(Order=0)]
	public VideoSourceConfiguration Configuration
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

	public SetVideoSourceConfigurationRequest()
	{
	}

	public SetVideoSourceConfigurationRequest(VideoSourceConfiguration configuration, bool forcePersistence, XmlElement[] any)
	{
		this.Configuration = configuration;
		this.ForcePersistence = forcePersistence;
		this.Any = any;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The configuration element sits in the deviceIO namespace while its type is named from
		// the ONVIF schema namespace.
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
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
					Configuration = reader.ReadElementObject(() => new VideoSourceConfiguration());
					return true;
				}
				break;

			case "ForcePersistence":
				// A ForcePersistence in another namespace breaks out to the extension fallback
				// instead of setting the flag.
				if (reader.NamespaceUri != "http://www.onvif.org/ver10/deviceIO/wsdl") break;
				ForcePersistence = reader.ToBoolean(reader.ReadElementText());
				return true;
		}

		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
