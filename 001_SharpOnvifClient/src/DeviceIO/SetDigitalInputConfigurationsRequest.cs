/*
 * Carries the SetDigitalInputConfigurations request: a list of digital inputs, each written as its
 * own repeated DigitalInputs element in the deviceIO namespace. ReadXmlElement appends one
 * DigitalInput per matching element, and EndXmlRead calls Trim on the array once reading ends.
 */
using System.Xml;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetDigitalInputConfigurations", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetDigitalInputConfigurationsRequest : XmlContract
{
	private DigitalInput[] digitalInputsField;

	[XmlElement("DigitalInputs", Order=0)]
	public DigitalInput[] DigitalInputs
	{
		get { return digitalInputsField; }
		set { digitalInputsField = value; }
	}

	public SetDigitalInputConfigurationsRequest()
	{
	}

	public SetDigitalInputConfigurationsRequest(DigitalInput[] digitalInputs)
	{
		this.DigitalInputs = digitalInputs;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// A null array writes no elements and so does an empty one, so both look the same on the
		// wire.
		if (digitalInputsField != null)
		{
			for (int i = 0; i < digitalInputsField.Length; i++)
			{
				writer.WriteElement("http://www.onvif.org/ver10/deviceIO/wsdl", "DigitalInputs", digitalInputsField[i], "http://www.onvif.org/ver10/schema", "DigitalInput");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "DigitalInputs" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			reader.Append(ref digitalInputsField, reader.ReadElementObject(() => new DigitalInput()));
			return true;
		}

		// There is no extension list here, so any other child, or a DigitalInputs element in
		// another namespace, yields false.
		return false;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref digitalInputsField);
	}
}
