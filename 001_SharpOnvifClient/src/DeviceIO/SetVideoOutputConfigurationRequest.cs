/*
 * Carries the SetVideoOutputConfiguration request body in the deviceIO namespace: a video output
 * configuration, a persistence flag and extension elements. WriteXmlContent writes them in that
 * order. ReadXmlElement matches the two known children by local name and namespace and appends
 * everything else to anyField. EndXmlRead calls Trim on that array after the final child.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetVideoOutputConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetVideoOutputConfigurationRequest : XmlContract
{
	private VideoOutputConfiguration configurationField;
	private bool forcePersistenceField;
	/// <summary>
	/// Holds every child not claimed by a known field, including Configuration or ForcePersistence
	/// elements from a foreign namespace.
	/// </summary>
	private XmlElement[] anyField;

	[XmlElement(Order=0)]
	public VideoOutputConfiguration Configuration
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

	public SetVideoOutputConfigurationRequest()
	{
	}

	public SetVideoOutputConfigurationRequest(VideoOutputConfiguration configuration, bool forcePersistence, XmlElement[] any)
	{
		this.Configuration = configuration;
		this.ForcePersistence = forcePersistence;
		this.Any = any;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is in the deviceIO namespace but its type is named from the ONVIF schema
		// namespace as VideoOutputConfiguration.
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "Configuration", Configuration, "http://www.onvif.org/ver10/schema", "VideoOutputConfiguration");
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
					Configuration = reader.ReadElementObject(() => new VideoOutputConfiguration());
					return true;
				}
				break;

			case "ForcePersistence":
				if (reader.NamespaceUri != "http://www.onvif.org/ver10/deviceIO/wsdl") break;
				ForcePersistence = reader.ToBoolean(reader.ReadElementText());
				return true;
		}

		// With this fallback every child is consumed here, so the method returns true in every
		// case.
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
