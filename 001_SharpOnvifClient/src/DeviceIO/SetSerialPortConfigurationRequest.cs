/*
 * Carries the SetSerialPortConfiguration request: a serial port configuration and a persistence
 * flag, both as deviceIO elements. WriteXmlContent emits them in the Order set on the properties.
 * ReadXmlElement fills each one from its matching child. There is no extension list, so unmatched
 * children yield false.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetSerialPortConfiguration", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetSerialPortConfigurationRequest : XmlContract
{
	private SerialPortConfiguration serialPortConfigurationField;
	/// <summary>
	/// The element name is spelled ForcePersistance on both write and read, so the two stay
	/// matched; changing it on one side only would leave the flag at false after reading.
	/// </summary>
	private bool forcePersistanceField;

	[XmlElement(Order=0)]
	public SerialPortConfiguration SerialPortConfiguration
	{
		get { return serialPortConfigurationField; }
		set { serialPortConfigurationField = value; }
	}

	[XmlElement(Order=1)]
	public bool ForcePersistance
	{
		get { return forcePersistanceField; }
		set { forcePersistanceField = value; }
	}

	public SetSerialPortConfigurationRequest()
	{
	}

	public SetSerialPortConfigurationRequest(SerialPortConfiguration serialPortConfiguration, bool forcePersistance)
	{
		this.SerialPortConfiguration = serialPortConfiguration;
		this.ForcePersistance = forcePersistance;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// Unlike the other configuration requests, the type namespace passed here is the deviceIO
		// namespace rather than the ONVIF schema one.
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortConfiguration", SerialPortConfiguration, "http://www.onvif.org/ver10/deviceIO/wsdl", "SerialPortConfiguration");
		writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "ForcePersistance", writer.ToXml(ForcePersistance));
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "SerialPortConfiguration":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
				{
					SerialPortConfiguration = reader.ReadElementObject(() => new SerialPortConfiguration());
					return true;
				}
				break;

			case "ForcePersistance":
				if (reader.NamespaceUri != "http://www.onvif.org/ver10/deviceIO/wsdl") break;
				ForcePersistance = reader.ToBoolean(reader.ReadElementText());
				return true;
		}

		return false;
	}
}
