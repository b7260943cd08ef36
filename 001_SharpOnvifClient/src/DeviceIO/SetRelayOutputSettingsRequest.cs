/*
 * Carries the SetRelayOutputSettings request, whose only content is a single RelayOutput element
 * in the deviceIO namespace, typed from the ONVIF schema namespace. The write and read overrides
 * handle just that one element.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetRelayOutputSettings", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetRelayOutputSettingsRequest : XmlContract
{
	private RelayOutput relayOutputField;

	[XmlElement(Order=0)]
	public RelayOutput RelayOutput
	{
		get { return relayOutputField; }
		set { relayOutputField = value; }
	}

	public SetRelayOutputSettingsRequest()
	{
	}

	public SetRelayOutputSettingsRequest(RelayOutput relayOutput)
	{
		this.RelayOutput = relayOutput;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "RelayOutput", RelayOutput, "http://www.onvif.org/ver10/schema", "RelayOutput");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "RelayOutput" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			RelayOutput = reader.ReadElementObject(() => new RelayOutput());
			return true;
		}

		// Any other child, or a RelayOutput in a foreign namespace, yields false, since this type
		// keeps no extension list.
		return false;
	}
}
