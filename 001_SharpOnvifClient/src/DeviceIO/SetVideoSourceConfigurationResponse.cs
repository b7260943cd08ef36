/*
 * Carries the SetVideoSourceConfigurationResponse body, which holds only extension elements. Each
 * child is appended to anyField, and EndXmlRead calls Trim on that array after the last child.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetVideoSourceConfigurationResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetVideoSourceConfigurationResponse : XmlContract
{
	private XmlElement[] anyField;

	[XmlAnyElement(Order=0)]
	public XmlElement[] Any
	{
		get { return anyField; }
		set { anyField = value; }
	}

	public SetVideoSourceConfigurationResponse()
	{
	}

	public SetVideoSourceConfigurationResponse(XmlElement[] any)
	{
		this.Any = any;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteAny(Any);
	}

	/// <summary>
	/// Every child, whatever its name or namespace, becomes an extension element.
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
