/*
 * Holds a text-to-speech request: the text content, its language and a voice type as three
 * media-namespace elements, followed by any extra elements. Any attributes are kept in AnyAttr.
 * Writing emits the three named elements in Order 0 to 2 and then Any. Reading accepts the named
 * elements in any order and keeps every other element and attribute.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class TTSAudio : XmlContract
{
	private XmlElement[]? anyField;

	private XmlAttribute[]? anyAttrField;

	[XmlElement(Order = 0)]
	public string? Content { get; set; }

	[XmlElement(Order = 1)]
	public string? Language { get; set; }

	[XmlElement(Order = 2)]
	public string? VoiceType { get; set; }

	[XmlAnyElement(Order = 3)]
	public XmlElement[]? Any
	{
		get => this.anyField;
		set => this.anyField = value;
	}

	[XmlAnyAttribute]
	public XmlAttribute[]? AnyAttr
	{
		get => this.anyAttrField;
		set => this.anyAttrField = value;
	}

	protected override string? XmlTypeName => "TTSAudio";

	protected override string? XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

	protected override void WriteXmlAttributes(IXmlWriter writer)
	{
		writer.WriteAnyAttributes(this.AnyAttr);
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"Content",
			this.Content);
		
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"Language",
			this.Language);
		
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"VoiceType",
			this.VoiceType);
		
		writer.WriteAny(this.Any);
	}

	protected override bool ReadXmlAttribute(IXmlReader reader)
	{
		// The type defines no named attributes, so every attribute goes to AnyAttr.
		reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			// Each named element must be in the media namespace; a Content element from another
			// namespace is kept in Any instead.
			case "Content" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.Content = reader.ReadElementText();
				return true;
			case "Language" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.Language = reader.ReadElementText();
				return true;
			case "VoiceType" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.VoiceType = reader.ReadElementText();
				return true;
		}

		reader.Append(ref this.anyField, reader.ReadAnyElement());
		return true;
	}

	/// <summary>
	/// Runs after all attributes and elements are read, passing both arrays by ref so the reader
	/// can replace them.
	/// </summary>
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref this.anyField);
		reader.Trim(ref this.anyAttrField);
	}
}
