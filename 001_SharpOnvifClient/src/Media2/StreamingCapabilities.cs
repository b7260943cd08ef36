/*
 * Describes a device's streaming capabilities as optional boolean attributes plus a WebSocket URI.
 * Unrecognised attributes and child elements are kept so they survive a read and write round trip.
 * Each boolean has a matching Specified flag: reading an attribute sets both the value and its
 * flag, and writing emits the attribute only when the flag is set. Known attributes match only
 * when they have no namespace. Everything else goes to AnyAttr, and every child element goes to
 * Any.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StreamingCapabilities : XmlContract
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
	public bool RTSPStreaming { get; set; }

	/// <summary>
	/// ReadXmlAttribute sets this flag when RTSPStreaming is present. A false value alone cannot
	/// tell an absent attribute from a false one, so this flag decides whether the attribute is
	/// written. The other Specified properties follow the same rule.
	/// </summary>
	[XmlIgnore]
	public bool RTSPStreamingSpecified { get; set; }

	[XmlAttribute]
	public bool RTPMulticast { get; set; }

	[XmlIgnore]
	public bool RTPMulticastSpecified { get; set; }

	[XmlAttribute]
	public bool RTP_RTSP_TCP { get; set; }

	[XmlIgnore]
	public bool RTP_RTSP_TCPSpecified { get; set; }

	[XmlAttribute]
	public bool NonAggregateControl { get; set; }

	[XmlIgnore]
	public bool NonAggregateControlSpecified { get; set; }

	[XmlAttribute(DataType = "anyURI")]
	public string? RTSPWebSocketUri { get; set; }

	[XmlAttribute]
	public bool AutoStartMulticast { get; set; }

	[XmlIgnore]
	public bool AutoStartMulticastSpecified { get; set; }

	[XmlAttribute]
	public bool SecureRTSPStreaming { get; set; }

	[XmlIgnore]
	public bool SecureRTSPStreamingSpecified { get; set; }

	[XmlAnyAttribute]
	public XmlAttribute[]? AnyAttr
	{
		get => this.anyAttrField;
		set => this.anyAttrField = value;
	}

	protected override string? XmlTypeName => "StreamingCapabilities";

	protected override string? XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

	/// <summary>
	/// Example: after reading RTPMulticast="true", both RTPMulticast and RTPMulticastSpecified are
	/// true, so the attribute is written back. Setting RTPMulticast to true in code without setting
	/// its flag writes nothing.
	/// </summary>
	protected override void WriteXmlAttributes(IXmlWriter writer)
	{
		if (this.RTSPStreamingSpecified)
		{
			writer.WriteAttributeString(null, "RTSPStreaming", writer.ToXml(this.RTSPStreaming));
		}

		if (this.RTPMulticastSpecified)
		{
			writer.WriteAttributeString(null, "RTPMulticast", writer.ToXml(this.RTPMulticast));
		}

		if (this.RTP_RTSP_TCPSpecified)
		{
			writer.WriteAttributeString(null, "RTP_RTSP_TCP", writer.ToXml(this.RTP_RTSP_TCP));
		}

		if (this.NonAggregateControlSpecified)
		{
			writer.WriteAttributeString(null, "NonAggregateControl", writer.ToXml(this.NonAggregateControl));
		}

		// The URI has no Specified flag and is passed straight through, null included.
		writer.WriteAttributeString(null, "RTSPWebSocketUri", this.RTSPWebSocketUri);
		if (this.AutoStartMulticastSpecified)
		{
			writer.WriteAttributeString(null, "AutoStartMulticast", writer.ToXml(this.AutoStartMulticast));
		}

		if (this.SecureRTSPStreamingSpecified)
		{
			writer.WriteAttributeString(null, "SecureRTSPStreaming", writer.ToXml(this.SecureRTSPStreaming));
		}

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
			// An RTSPStreaming attribute with a namespace fails the empty-namespace test and falls
			// through to AnyAttr instead.
			case "RTSPStreaming" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.RTSPStreaming = reader.ToBoolean(reader.AttributeValue);
				this.RTSPStreamingSpecified = true;
				return true;
			case "RTPMulticast" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.RTPMulticast = reader.ToBoolean(reader.AttributeValue);
				this.RTPMulticastSpecified = true;
				return true;
			case "RTP_RTSP_TCP" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.RTP_RTSP_TCP = reader.ToBoolean(reader.AttributeValue);
				this.RTP_RTSP_TCPSpecified = true;
				return true;
			case "NonAggregateControl" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.NonAggregateControl = reader.ToBoolean(reader.AttributeValue);
				this.NonAggregateControlSpecified = true;
				return true;
			case "RTSPWebSocketUri" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.RTSPWebSocketUri = reader.AttributeValue;
				return true;
			case "AutoStartMulticast" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.AutoStartMulticast = reader.ToBoolean(reader.AttributeValue);
				this.AutoStartMulticastSpecified = true;
				return true;
			case "SecureRTSPStreaming" when string.IsNullOrEmpty(reader.NamespaceUri):
				this.SecureRTSPStreaming = reader.ToBoolean(reader.AttributeValue);
				this.SecureRTSPStreamingSpecified = true;
				return true;
		}

		// Any attribute not matched above is kept here, and the method still returns true, so no
		// attribute is reported as unconsumed.
		reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
		return true;
	}

	/// <summary>
	/// The type has no named child elements, so every element read is kept in Any.
	/// </summary>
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
