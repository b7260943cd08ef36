/*
 * Describes one encoder entry as an Encoding string and an integer Number, plus any extra
 * attributes. Writing emits the attributes, then Encoding and Number as elements. Reading fills
 * the same fields by name and namespace, collects every attribute into AnyAttr, and passes that
 * array to Trim in EndXmlRead.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;


[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class EncoderInstance : XmlContract
{
	private string encodingField;
	private int numberField;
	private XmlAttribute[] anyAttrField;

	[XmlElement(Order = 0)]
	public string Encoding
	{
		get
		{
			return encodingField;
		}
		set
		{
			encodingField = value;
		}
	}
	
	[XmlElement(Order = 1)]
	public int Number
	{
		get
		{
			return numberField;
		}
		set
		{
			numberField = value;
		}
	}
	
	[XmlAnyAttribute()]
	public XmlAttribute[] AnyAttr
	{
		get
		{
			return anyAttrField;
		}
		set
		{
			anyAttrField = value;
		}
	}

	protected override string XmlTypeName
	{
		get { return "EncoderInstance"; }
	}

	protected override string XmlTypeNamespace
	{
		get { return "http://www.onvif.org/ver20/media/wsdl"; }
	}

	protected override void WriteXmlAttributes(IXmlWriter writer)
	{
		writer.WriteAnyAttributes(anyAttrField);
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Encoding", encodingField);
		// Number is always written, turned into text by writer.ToXml, so an unset value goes out
		// as 0.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Number", writer.ToXml(numberField));
	}

	protected override bool ReadXmlAttribute(IXmlReader reader)
	{
		// Every attribute is accepted: each one is appended to anyAttrField and the method returns
		// true.
		reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Encoding":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				encodingField = reader.ReadElementText();
				return true;
			case "Number":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				// The element text is parsed back into an int with reader.ToInt32.
				numberField = reader.ToInt32(reader.ReadElementText());
				return true;
		}
		return false;
	}
	
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref anyAttrField);
	}
}
