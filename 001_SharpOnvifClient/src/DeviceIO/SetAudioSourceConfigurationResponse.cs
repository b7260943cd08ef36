/*
 * Carries the SetAudioSourceConfigurationResponse body, made only of extension elements. Each
 * child is appended to anyField regardless of name, and EndXmlRead calls Trim on the array after
 * the last one.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetAudioSourceConfigurationResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetAudioSourceConfigurationResponse : XmlContract
{
	private XmlElement[] anyField;

	[XmlAnyElement(Order=0)]
	public XmlElement[] Any
	{
		get { return anyField; }
		set { anyField = value; }
	}

	public SetAudioSourceConfigurationResponse()
	{
	}

	public SetAudioSourceConfigurationResponse(XmlElement[] any)
	{
		this.Any = any;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteAny(Any);
	}

	/// <summary>
	/// No name or namespace check is made, so every child becomes an extension element.
	/// </summary>
	protected override bool ReadXmlElement(IXmlReader reader)
	{
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyField);
	}
}
