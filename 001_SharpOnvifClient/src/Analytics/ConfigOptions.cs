/*
 * Reads and writes the analytics ConfigOptions element by hand through XmlContract overrides.
 * RuleType, Type and AnalyticsModule are qualified-name attributes, converted with ToQualifiedName
 * on read and QualifiedNameToString on write. Name is plain text, and minOccurs and maxOccurs are
 * integers paired with Specified flags. Unclaimed attributes collect in AnyAttr, every child
 * element collects in Any, and EndXmlRead passes both arrays to reader.Trim after reading.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlType(Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class ConfigOptions : XmlContract
	{
		private XmlElement[] anyField;

		/// <summary>
		/// Has no Specified flag; reading replaces it and writing always passes it through
		/// QualifiedNameToString.
		/// </summary>
		private XmlQualifiedName ruleTypeField;

		private string nameField;

		private XmlQualifiedName typeField;

		private XmlQualifiedName analyticsModuleField;

		/// <summary>
		/// Setting minOccurs alone does not emit it; minOccursSpecified must also be true, or the
		/// attribute is left out.
		/// </summary>
		private int minOccursField;

		private bool minOccursFieldSpecified;

		/// <summary>
		/// Paired with maxOccursFieldSpecified in the same way as minOccurs.
		/// </summary>
		private int maxOccursField;

		private bool maxOccursFieldSpecified;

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

		[XmlAttribute()]
		public XmlQualifiedName RuleType
		{
			get
			{
				return this.ruleTypeField;
			}
			set
			{
				this.ruleTypeField = value;
			}
		}

		[XmlAttribute()]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		[XmlAttribute()]
		public XmlQualifiedName Type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}

		[XmlAttribute()]
		public XmlQualifiedName AnalyticsModule
		{
			get
			{
				return this.analyticsModuleField;
			}
			set
			{
				this.analyticsModuleField = value;
			}
		}

		[XmlAttribute()]
		public int minOccurs
		{
			get
			{
				return this.minOccursField;
			}
			set
			{
				this.minOccursField = value;
			}
		}

		[XmlIgnore()]
		public bool minOccursSpecified
		{
			get
			{
				return this.minOccursFieldSpecified;
			}
			set
			{
				this.minOccursFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public int maxOccurs
		{
			get
			{
				return this.maxOccursField;
			}
			set
			{
				this.maxOccursField = value;
			}
		}

		[XmlIgnore()]
		public bool maxOccursSpecified
		{
			get
			{
				return this.maxOccursFieldSpecified;
			}
			set
			{
				this.maxOccursFieldSpecified = value;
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

		protected override string XmlTypeName => "ConfigOptions";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/analytics/wsdl";

		/// <summary>
		/// The three qualified names and Name are written with no presence check, then minOccurs
		/// and maxOccurs only when flagged, then the extras last.
		/// </summary>
		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			writer.WriteAttributeString(null, "RuleType", writer.QualifiedNameToString(this.ruleTypeField));
			writer.WriteAttributeString(null, "Name", this.nameField);
			writer.WriteAttributeString(null, "Type", writer.QualifiedNameToString(this.typeField));
			writer.WriteAttributeString(null, "AnalyticsModule", writer.QualifiedNameToString(this.analyticsModuleField));
			// For example, minOccurs 0 with the flag set writes the attribute, while minOccurs 5
			// with the flag clear writes nothing.
			if(this.minOccursFieldSpecified)
			{
				writer.WriteAttributeString(null, "minOccurs", writer.ToXml(this.minOccursField));
			}
			if(this.maxOccursFieldSpecified)
			{
				writer.WriteAttributeString(null, "maxOccurs", writer.ToXml(this.maxOccursField));
			}
			writer.WriteAnyAttributes(this.anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteAny(this.anyField);
		}

		/// <summary>
		/// Every attribute is reported as handled; a known name carrying a namespace leaves the
		/// switch and joins the catch-all.
		/// </summary>
		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			switch(reader.LocalName)
			{
				case "RuleType":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.ruleTypeField = reader.ToQualifiedName(reader.AttributeValue);
						return true;
					}
					break;
				case "Name":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						// Stored as the raw attribute text with no conversion.
						this.nameField = reader.AttributeValue;
						return true;
					}
					break;
				case "Type":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.typeField = reader.ToQualifiedName(reader.AttributeValue);
						return true;
					}
					break;
				case "AnalyticsModule":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.analyticsModuleField = reader.ToQualifiedName(reader.AttributeValue);
						return true;
					}
					break;
				case "minOccurs":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						// Parsed with ToInt32 and flagged, so a value read from XML is written
						// back on output.
						this.minOccursField = reader.ToInt32(reader.AttributeValue);
						this.minOccursFieldSpecified = true;
						return true;
					}
					break;
				case "maxOccurs":
					if(string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.maxOccursField = reader.ToInt32(reader.AttributeValue);
						this.maxOccursFieldSpecified = true;
						return true;
					}
					break;
			}
			// Collects names the switch does not list, as well as listed names that are
			// namespace-qualified.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Every child element is kept, since this type recognises none by name.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
			return true;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.anyField);
			reader.Trim(ref this.anyAttrField);
		}
	}
}
