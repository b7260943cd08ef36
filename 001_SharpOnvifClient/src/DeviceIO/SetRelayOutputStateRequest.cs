/*
 * Carries the SetRelayOutputState request, which sets one relay, named by its token, to a logical
 * state. Unlike its neighbours it uses the device namespace rather than deviceIO for its root and
 * both children. The namespace checks on read must therefore use that same device namespace to
 * match what is written.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetRelayOutputState", Namespace="http://www.onvif.org/ver10/device/wsdl")]
public class SetRelayOutputStateRequest : XmlContract
{
	private string relayOutputTokenField;
	private RelayLogicalState logicalStateField;

	[XmlElement(Order=0)]
	public string RelayOutputToken
	{
		get { return relayOutputTokenField; }
		set { relayOutputTokenField = value; }
	}

	[XmlElement(Order=1)]
	public RelayLogicalState LogicalState
	{
		get { return logicalStateField; }
		set { logicalStateField = value; }
	}

	public SetRelayOutputStateRequest()
	{
	}

	public SetRelayOutputStateRequest(string relayOutputToken, RelayLogicalState logicalState)
	{
		this.RelayOutputToken = relayOutputToken;
		this.LogicalState = logicalState;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The token is written as plain element text with no conversion.
		writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "RelayOutputToken", RelayOutputToken);
		// The enum passes through EnumXml both ways, ToXml on write and ParseRelayLogicalState on
		// read, so both must agree on the text of each state.
		writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "LogicalState", SharpOnvifCommon.Onvif.EnumXml.ToXml(LogicalState));
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "RelayOutputToken":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
				{
					RelayOutputToken = reader.ReadElementText();
					return true;
				}
				break;

			case "LogicalState":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
				{
					LogicalState = SharpOnvifCommon.Onvif.EnumXml.ParseRelayLogicalState(reader.ReadElementText());
					return true;
				}
				break;
		}

		// Unknown children, or known names in another namespace, yield false.
		return false;
	}
}
