/*
 * Reports text-to-speech limits as attributes: a maximum content length and the supported
 * languages and voice types. Unknown attributes and every child element are kept for round trips.
 * MaxContentLength is written only when its Specified flag is set. The two string arrays are
 * joined into single attribute values on write and split back on read.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class TTSCapabilities : XmlContract
{
	private XmlElement[]? anyField;

	private XmlAttribute[]? anyAttrField;

	[XmlAnyElement(Order = 0)]
	public XmlElement[]? Any
	{
		get => this.anyField;
		set => this.anyField = value;
	}

	[XmlAttribute]
	public int MaxContentLength { get; set; }

	/// <summary>
	/// Set only when a MaxContentLength attribute is read. Without it, the default 0 could not be
	/// told apart from an absent limit, so the attribute is not written.
	/// </summary>
	[XmlIgnore]
	public bool MaxContentLengthSpecified { get; set; }

	[XmlAttribute]
	public string[]? TTSLanguage { get; set; }

	[XmlAttribute]
	public string[]? TTSVoiceType { get; set; }

	[XmlAnyAttribute]
	public XmlAttribute[]? AnyAttr
	{
		get => this.anyAttrField;
		set => this.anyAttrField = value;
	}

	protected override string? XmlTypeName => "TTSCapabilities";

	protected override string? XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

	protected override void WriteXmlAttributes(IXmlWriter writer)
	{
		if (this.MaxContentLengthSpecified)
		{
			writer.WriteAttributeString(null, "MaxContentLength", writer.ToXml(this.MaxContentLength));
		}

		// JoinList turns each string array into one attribute string, and SplitList in
		// ReadXmlAttribute reverses this.
		writer.WriteAttributeString(null, "TTSLanguage", writer.JoinList(this.TTSLanguage));
		writer.WriteAttributeString(null, "TTSVoiceType", writer.JoinList(this.TTSVoiceType));
		writer.WriteAnyAttributes(this.AnyAttr);
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteAny(this.Any);
	}

	protected override bool ReadXmlAttribute(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "MaxContentLength" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.MaxContentLength = reader.ToInt32(reader.AttributeValue);
				this.MaxContentLengthSpecified = true;
				return true;
			case "TTSLanguage" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.TTSLanguage = reader.SplitList(reader.AttributeValue);
				return true;
			case "TTSVoiceType" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.TTSVoiceType = reader.SplitList(reader.AttributeValue);
				return true;
		}

		// Attributes not matched above, including known names that carry a namespace, are kept in
		// AnyAttr.
		reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		reader.Append(ref this.anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref this.anyField);
		reader.Trim(ref this.anyAttrField);
	}
}
