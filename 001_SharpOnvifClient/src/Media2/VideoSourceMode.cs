/*
 * Describes one mode a video source can run in: maximum frame rate and resolution, supported
 * encodings, whether switching needs a reboot, and a description. It also carries a token and an
 * optional Enabled attribute. Elements are written in their declared order, with MaxResolution
 * typed in the ver10 schema namespace, followed by Any. Reading matches elements by name and media
 * namespace in any order. Unmatched attributes and elements are kept in AnyAttr and Any.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class VideoSourceMode : XmlContract
{
	private XmlElement[]? anyField;

	private XmlAttribute[]? anyAttrField;

	[XmlElement(Order = 0)]
	public float MaxFramerate { get; set; }

	[XmlElement(Order = 1)]
	public VideoResolution? MaxResolution { get; set; }

	[XmlElement(Order = 2)]
	public string[]? Encodings { get; set; }

	[XmlElement(Order = 3)]
	public bool Reboot { get; set; }

	[XmlElement(Order = 4)]
	public string? Description { get; set; }

	[XmlAnyElement(Order = 5)]
	public XmlElement[]? Any
	{
		get => this.anyField;
		set => this.anyField = value;
	}

	[XmlAttribute]
	public string? token { get; set; }

	[XmlAttribute]
	public bool Enabled { get; set; }

	[XmlIgnore]
	public bool EnabledSpecified { get; set; }

	[XmlAnyAttribute]
	public XmlAttribute[]? AnyAttr
	{
		get => this.anyAttrField;
		set => this.anyAttrField = value;
	}

	protected override string? XmlTypeName => "VideoSourceMode";

	protected override string? XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

	protected override void WriteXmlAttributes(IXmlWriter writer)
	{
		// token is written with no Specified check. Enabled is written only when EnabledSpecified
		// is true, which ReadXmlAttribute sets when it reads the attribute.
		writer.WriteAttributeString(null, "token", this.token);
		if (this.EnabledSpecified)
		{
			writer.WriteAttributeString(null, "Enabled", writer.ToXml(this.Enabled));
		}

		writer.WriteAnyAttributes(this.AnyAttr);
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// MaxFramerate and Reboot have no Specified flags, so both are always written; an object
		// never filled in emits a frame rate of 0 and Reboot false.
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"MaxFramerate",
			writer.ToXml(this.MaxFramerate));
		
		// The element sits in the media namespace, but its type is VideoResolution from the ver10
		// schema namespace.
		writer.WriteElement(
			"http://www.onvif.org/ver20/media/wsdl",
			"MaxResolution",
			this.MaxResolution,
			"http://www.onvif.org/ver10/schema",
			"VideoResolution");
		
		// Encodings is a list carried in a single element: JoinList turns the array into one
		// string here, and SplitList splits it back on read.
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"Encodings",
			writer.JoinList(this.Encodings));
		
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"Reboot",
			writer.ToXml(this.Reboot));
		
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"Description",
			this.Description);
		
		writer.WriteAny(this.Any);
	}

	protected override bool ReadXmlAttribute(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "token" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.token = reader.AttributeValue;
				return true;
			case "Enabled" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.Enabled = reader.ToBoolean(reader.AttributeValue);
				this.EnabledSpecified = true;
				return true;
		}

		reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "MaxFramerate" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.MaxFramerate = reader.ToSingle(reader.ReadElementText());
				return true;
			case "MaxResolution" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				// The factory supplies a fresh VideoResolution for ReadElementObject to fill, and
				// any earlier MaxResolution is replaced.
				this.MaxResolution = reader.ReadElementObject(
					() => new VideoResolution());
				return true;
			case "Encodings" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.Encodings = reader.SplitList(reader.ReadElementText());
				return true;
			case "Reboot" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.Reboot = reader.ToBoolean(reader.ReadElementText());
				return true;
			case "Description" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.Description = reader.ReadElementText();
				return true;
		}

		reader.Append(ref this.anyField, reader.ReadAnyElement());
		return true;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref this.anyField);
		reader.Trim(ref this.anyAttrField);
	}
}
