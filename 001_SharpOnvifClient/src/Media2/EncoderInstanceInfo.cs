/*
 * Lists encoder instances as repeated Codec elements followed by a Total count. It also keeps any
 * unrecognized child elements and attributes, which WriteXmlContent and WriteXmlAttributes emit
 * again, so they survive a read followed by a write. Codec entries and extras are gathered with
 * Append while reading and passed to Trim in EndXmlRead.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class EncoderInstanceInfo : XmlContract
{
	
	private EncoderInstance[] codecField;
	
	private int totalField;
	
	private XmlElement[] anyField;
	
	private XmlAttribute[] anyAttrField;
	
	[XmlElement("Codec",Order = 0)]
	public EncoderInstance[] Codec
	{
		get
		{
			return codecField;
		}
		set
		{
			codecField = value;
		}
	}
	
	[XmlElement(Order = 1)]
	public int Total
	{
		get
		{
			return totalField;
		}
		set
		{
			totalField = value;
		}
	}
	
	[XmlAnyElement(Order = 2)]
	public XmlElement[] Any
	{
		get
		{
			return anyField;
		}
		set
		{
			anyField = value;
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
		get { return "EncoderInstanceInfo"; }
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
		if (codecField != null)
		{
			// A null codecField writes no Codec elements at all; otherwise each entry becomes its
			// own Codec element of type EncoderInstance.
			for (int i=0;i<codecField.Length;i++)
			{
				writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "Codec", codecField[i], @"http://www.onvif.org/ver20/media/wsdl", "EncoderInstance");
			}
		}
		// Total is written even when it is zero. It comes after the Codec entries and before the
		// extra elements, following the Order 0, 1, 2 of the properties.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Total", writer.ToXml(totalField));
		writer.WriteAny(anyField);
	}

	protected override bool ReadXmlAttribute(IXmlReader reader)
	{
		reader.Append(ref anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Codec":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				reader.Append(ref codecField, reader.ReadElementObject(()=>new EncoderInstance()));
				return true;
			case "Total":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				totalField = reader.ToInt32(reader.ReadElementText());
				return true;
		}
		// Any element not matched above, including Codec or Total in another namespace, is stored
		// in anyField, so this method never returns false.
		reader.Append(ref anyField, reader.ReadAnyElement());
		return true;
	}
	
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref codecField);
		reader.Trim(ref anyField);
		reader.Trim(ref anyAttrField);
	}
}
