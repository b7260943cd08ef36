/*
 * Holds a list of parity-bit values written as repeated Items elements of the ParityBitList type
 * in the device-I/O namespace. Each value goes through EnumXml.ToXml on writing and
 * EnumXml.ParseParityBit on reading; matching Items are appended to the array, and EndXmlRead
 * calls reader.Trim on it.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class ParityBitList : XmlContract {
    
    private ParityBit[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("Items", Order=0)]
    public ParityBit[] Items
    {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }

	/// <summary>
	/// These two overrides give the XML type name and namespace of this type, which the request and
	/// response classes here do not declare.
	/// </summary>
	protected override string XmlTypeName { get { return "ParityBitList"; } }
	protected override string XmlTypeNamespace { get { return "http://www.onvif.org/ver10/deviceIO/wsdl"; } }

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		if (itemsField != null)
		{
			for (int __i = 0; __i < itemsField.Length; __i++)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/deviceIO/wsdl", "Items", EnumXml.ToXml(itemsField[__i]));
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		if (reader.LocalName == "Items" && reader.NamespaceUri == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			reader.Append(ref itemsField, EnumXml.ParseParityBit(reader.ReadElementText()));
			return true;
		}
		return false;
	}
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref itemsField);
	}
}
