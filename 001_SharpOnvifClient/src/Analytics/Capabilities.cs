/*
 * Reads and writes the analytics Capabilities element by hand through the XmlContract overrides.
 * Six boolean attributes each pair a value with a Specified flag. ImageSendingType holds a list
 * attribute as a string array. AnyAttr keeps every attribute that is not matched, and Any keeps
 * every child element. ReadXmlAttribute and ReadXmlElement fill the fields and append unmatched
 * items to the catch-all arrays, and EndXmlRead passes those arrays to reader.Trim once reading is
 * done.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlType(Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class Capabilities : XmlContract
	{
		/// <summary>
		/// Holds every child element, since ReadXmlElement recognises no named children;
		/// WriteXmlContent writes them back as the element's content.
		/// </summary>
		private XmlElement[] anyField;

		private bool ruleSupportField;

		/// <summary>
		/// The flag, not the value, decides whether RuleSupport is written: false with the flag set
		/// emits the attribute, while true with the flag clear emits nothing. The five other
		/// boolean attributes below use the same pairing.
		/// </summary>
		private bool ruleSupportFieldSpecified;

		private bool analyticsModuleSupportField;

		private bool analyticsModuleSupportFieldSpecified;

		private bool cellBasedSceneDescriptionSupportedField;

		private bool cellBasedSceneDescriptionSupportedFieldSpecified;

		private bool ruleOptionsSupportedField;

		private bool ruleOptionsSupportedFieldSpecified;

		private bool analyticsModuleOptionsSupportedField;

		private bool analyticsModuleOptionsSupportedFieldSpecified;

		private bool supportedMetadataField;

		private bool supportedMetadataFieldSpecified;

		/// <summary>
		/// Filled from one attribute value by reader.SplitList and written back through
		/// writer.JoinList; unlike the booleans it has no Specified flag.
		/// </summary>
		private string[] imageSendingTypeField;

		/// <summary>
		/// Receives each attribute that ReadXmlAttribute does not claim, including a known name
		/// such as RuleSupport when it carries a namespace.
		/// </summary>
		private XmlAttribute[] anyAttrField;

		[XmlAnyElement(Order=0)]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		/// <summary>
		/// Setting this property does not set RuleSupportSpecified; a caller must set that flag
		/// too, or WriteXmlAttributes leaves the attribute out.
		/// </summary>
		[XmlAttribute()]
		public bool RuleSupport
		{
			get
			{
				return this.ruleSupportField;
			}
			set
			{
				this.ruleSupportField = value;
			}
		}

		/// <summary>
		/// Marked XmlIgnore because it is a presence flag, not data; ReadXmlAttribute sets it to
		/// true whenever RuleSupport is read.
		/// </summary>
		[XmlIgnore()]
		public bool RuleSupportSpecified
		{
			get
			{
				return this.ruleSupportFieldSpecified;
			}
			set
			{
				this.ruleSupportFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public bool AnalyticsModuleSupport
		{
			get
			{
				return this.analyticsModuleSupportField;
			}
			set
			{
				this.analyticsModuleSupportField = value;
			}
		}

		[XmlIgnore()]
		public bool AnalyticsModuleSupportSpecified
		{
			get
			{
				return this.analyticsModuleSupportFieldSpecified;
			}
			set
			{
				this.analyticsModuleSupportFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public bool CellBasedSceneDescriptionSupported
		{
			get
			{
				return this.cellBasedSceneDescriptionSupportedField;
			}
			set
			{
				this.cellBasedSceneDescriptionSupportedField = value;
			}
		}

		[XmlIgnore()]
		public bool CellBasedSceneDescriptionSupportedSpecified
		{
			get
			{
				return this.cellBasedSceneDescriptionSupportedFieldSpecified;
			}
			set
			{
				this.cellBasedSceneDescriptionSupportedFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public bool RuleOptionsSupported
		{
			get
			{
				return this.ruleOptionsSupportedField;
			}
			set
			{
				this.ruleOptionsSupportedField = value;
			}
		}

		[XmlIgnore()]
		public bool RuleOptionsSupportedSpecified
		{
			get
			{
				return this.ruleOptionsSupportedFieldSpecified;
			}
			set
			{
				this.ruleOptionsSupportedFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public bool AnalyticsModuleOptionsSupported
		{
			get
			{
				return this.analyticsModuleOptionsSupportedField;
			}
			set
			{
				this.analyticsModuleOptionsSupportedField = value;
			}
		}

		[XmlIgnore()]
		public bool AnalyticsModuleOptionsSupportedSpecified
		{
			get
			{
				return this.analyticsModuleOptionsSupportedFieldSpecified;
			}
			set
			{
				this.analyticsModuleOptionsSupportedFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public bool SupportedMetadata
		{
			get
			{
				return this.supportedMetadataField;
			}
			set
			{
				this.supportedMetadataField = value;
			}
		}

		[XmlIgnore()]
		public bool SupportedMetadataSpecified
		{
			get
			{
				return this.supportedMetadataFieldSpecified;
			}
			set
			{
				this.supportedMetadataFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public string[] ImageSendingType
		{
			get
			{
				return this.imageSendingTypeField;
			}
			set
			{
				this.imageSendingTypeField = value;
			}
		}

		[XmlAnyAttribute()]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}

		protected override string XmlTypeName => "Capabilities";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/analytics/wsdl";

		/// <summary>
		/// Attributes go out in a fixed order: the flagged booleans first, then ImageSendingType,
		/// then the kept extras last.
		/// </summary>
		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			if(this.ruleSupportFieldSpecified)
			{
				writer.WriteAttributeString(null, "RuleSupport", writer.ToXml(this.ruleSupportField));
			}
			if(this.analyticsModuleSupportFieldSpecified)
			{
				writer.WriteAttributeString(null, "AnalyticsModuleSupport", writer.ToXml(this.analyticsModuleSupportField));
			}
			if(this.cellBasedSceneDescriptionSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "CellBasedSceneDescriptionSupported", writer.ToXml(this.cellBasedSceneDescriptionSupportedField));
			}
			if(this.ruleOptionsSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "RuleOptionsSupported", writer.ToXml(this.ruleOptionsSupportedField));
			}
			if(this.analyticsModuleOptionsSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "AnalyticsModuleOptionsSupported", writer.ToXml(this.analyticsModuleOptionsSupportedField));
			}
			if(this.supportedMetadataFieldSpecified)
			{
				writer.WriteAttributeString(null, "SupportedMetadata", writer.ToXml(this.supportedMetadataField));
			}
			// No presence check here, so ImageSendingType reaches WriteAttributeString whether or
			// not the array was ever set.
			writer.WriteAttributeString(null, "ImageSendingType", writer.JoinList(this.imageSendingTypeField));
			writer.WriteAnyAttributes(this.anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteAny(this.anyField);
		}

		/// <summary>
		/// Returns true for every attribute, so none is reported as unhandled; a recognised name
		/// with a non-empty namespace breaks out of the switch and is stored as an extra.
		/// </summary>
		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			switch(reader.LocalName)
			{
				case "RuleSupport":
					// Only unqualified attributes match, so a namespace-qualified RuleSupport
					// falls through to the catch-all below.
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						// The text is parsed with ToBoolean and the flag is set, so a value read
						// from XML is written again on output.
						this.ruleSupportField = reader.ToBoolean(reader.AttributeValue);
						this.ruleSupportFieldSpecified = true;
						return true;
					}
					break;
				case "AnalyticsModuleSupport":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.analyticsModuleSupportField = reader.ToBoolean(reader.AttributeValue);
						this.analyticsModuleSupportFieldSpecified = true;
						return true;
					}
					break;
				case "CellBasedSceneDescriptionSupported":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.cellBasedSceneDescriptionSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.cellBasedSceneDescriptionSupportedFieldSpecified = true;
						return true;
					}
					break;
				case "RuleOptionsSupported":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.ruleOptionsSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.ruleOptionsSupportedFieldSpecified = true;
						return true;
					}
					break;
				case "AnalyticsModuleOptionsSupported":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.analyticsModuleOptionsSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.analyticsModuleOptionsSupportedFieldSpecified = true;
						return true;
					}
					break;
				case "SupportedMetadata":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.supportedMetadataField = reader.ToBoolean(reader.AttributeValue);
						this.supportedMetadataFieldSpecified = true;
						return true;
					}
					break;
				case "ImageSendingType":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						// No Specified flag is set here; the parsed array replaces any earlier
						// value.
						this.imageSendingTypeField = reader.SplitList(reader.AttributeValue);
						return true;
					}
					break;
			}
			// Reached both by names the switch does not list and by any case whose namespace was
			// not empty.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		/// <summary>
		/// Every child element is appended and reported as handled, whatever its name.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			reader.Append(ref this.anyField, reader.ReadAnyElement());
			return true;
		}

		/// <summary>
		/// Runs after all attributes and children are read, handing both Append-grown arrays to
		/// reader.Trim.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.anyField);
			reader.Trim(ref this.anyAttrField);
		}
	}
}
