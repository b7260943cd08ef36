/*
 * Describes the schedule service's limits and feature flags as attributes of a single element.
 * Child elements are kept raw in Any, and attributes it does not recognise are kept in AnyAttr.
 * The six uint limits and three of the bool flags are written on every call.
 * ClientSuppliedTokenSupported is written only when its Specified flag is set. Reading matches
 * attributes by local name with no namespace, converts the text with ToUInt32 or ToBoolean, and
 * sends everything else to AnyAttr. EndXmlRead then trims both raw arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ServiceCapabilities : XmlContract
	{
		private XmlElement[] anyField;

		/// <summary>
		/// The six uint limits default to 0. An attribute missing on read leaves its field at 0,
		/// which cannot be told apart from a sent value of 0.
		/// </summary>
		private uint maxLimitField;

		private uint maxSchedulesField;

		private uint maxTimePeriodsPerDayField;

		private uint maxSpecialDayGroupsField;

		private uint maxDaysInSpecialDayGroupField;

		private uint maxSpecialDaysSchedulesField;

		/// <summary>
		/// These three bool flags default to false and have no Specified switch, so false is
		/// written explicitly rather than left out.
		/// </summary>
		private bool extendedRecurrenceSupportedField;

		private bool specialDaysSupportedField;

		private bool stateReportingSupportedField;

		private bool clientSuppliedTokenSupportedField;

		/// <summary>
		/// Becomes true only when the attribute is read or the caller sets
		/// ClientSuppliedTokenSupportedSpecified.
		/// </summary>
		private bool clientSuppliedTokenSupportedFieldSpecified;

		private XmlAttribute[] anyAttrField;

		[XmlAnyElement(Order = 0)]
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

		[XmlAttribute]
		public uint MaxLimit
		{
			get
			{
				return maxLimitField;
			}
			set
			{
				maxLimitField = value;
			}
		}

		[XmlAttribute]
		public uint MaxSchedules
		{
			get
			{
				return maxSchedulesField;
			}
			set
			{
				maxSchedulesField = value;
			}
		}

		[XmlAttribute]
		public uint MaxTimePeriodsPerDay
		{
			get
			{
				return maxTimePeriodsPerDayField;
			}
			set
			{
				maxTimePeriodsPerDayField = value;
			}
		}

		[XmlAttribute]
		public uint MaxSpecialDayGroups
		{
			get
			{
				return maxSpecialDayGroupsField;
			}
			set
			{
				maxSpecialDayGroupsField = value;
			}
		}

		[XmlAttribute]
		public uint MaxDaysInSpecialDayGroup
		{
			get
			{
				return maxDaysInSpecialDayGroupField;
			}
			set
			{
				maxDaysInSpecialDayGroupField = value;
			}
		}

		[XmlAttribute]
		public uint MaxSpecialDaysSchedules
		{
			get
			{
				return maxSpecialDaysSchedulesField;
			}
			set
			{
				maxSpecialDaysSchedulesField = value;
			}
		}

		[XmlAttribute]
		public bool ExtendedRecurrenceSupported
		{
			get
			{
				return extendedRecurrenceSupportedField;
			}
			set
			{
				extendedRecurrenceSupportedField = value;
			}
		}

		[XmlAttribute]
		public bool SpecialDaysSupported
		{
			get
			{
				return specialDaysSupportedField;
			}
			set
			{
				specialDaysSupportedField = value;
			}
		}

		[XmlAttribute]
		public bool StateReportingSupported
		{
			get
			{
				return stateReportingSupportedField;
			}
			set
			{
				stateReportingSupportedField = value;
			}
		}

		[XmlAttribute]
		public bool ClientSuppliedTokenSupported
		{
			get
			{
				return clientSuppliedTokenSupportedField;
			}
			set
			{
				clientSuppliedTokenSupportedField = value;
			}
		}

		/// <summary>
		/// Must be set to true for ClientSuppliedTokenSupported to be written at all.
		/// </summary>
		[XmlIgnore]
		public bool ClientSuppliedTokenSupportedSpecified
		{
			get
			{
				return clientSuppliedTokenSupportedFieldSpecified;
			}
			set
			{
				clientSuppliedTokenSupportedFieldSpecified = value;
			}
		}

		[XmlAnyAttribute]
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
			get { return "ServiceCapabilities"; }
		}

		protected override string XmlTypeNamespace
		{
			get { return "http://www.onvif.org/ver10/schedule/wsdl"; }
		}

		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			// Attributes are written with a null namespace, so they are unqualified. Each value
			// passes through ToXml; a MaxSchedules of 10, for example, is converted that way and
			// written as the MaxSchedules attribute.
			writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(this.maxLimitField));

			writer.WriteAttributeString(null, "MaxSchedules", writer.ToXml(this.maxSchedulesField));

			writer.WriteAttributeString(null, "MaxTimePeriodsPerDay", writer.ToXml(this.maxTimePeriodsPerDayField));

			writer.WriteAttributeString(null, "MaxSpecialDayGroups", writer.ToXml(this.maxSpecialDayGroupsField));

			writer.WriteAttributeString(null, "MaxDaysInSpecialDayGroup", writer.ToXml(this.maxDaysInSpecialDayGroupField));

			writer.WriteAttributeString(null, "MaxSpecialDaysSchedules", writer.ToXml(this.maxSpecialDaysSchedulesField));

			writer.WriteAttributeString(null, "ExtendedRecurrenceSupported", writer.ToXml(this.extendedRecurrenceSupportedField));

			writer.WriteAttributeString(null, "SpecialDaysSupported", writer.ToXml(this.specialDaysSupportedField));

			writer.WriteAttributeString(null, "StateReportingSupported", writer.ToXml(this.stateReportingSupportedField));
			// This is the only optional attribute. When its flag is false the attribute is
			// omitted, which lets a reader distinguish absent from false.
			if (this.clientSuppliedTokenSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(this.clientSuppliedTokenSupportedField));
			}
			// Extra attributes follow the known ones.
			writer.WriteAnyAttributes(anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The content holds only the raw Any elements, since every capability value is an
			// attribute.
			writer.WriteAny(this.anyField);
		}

		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			// Every case requires a null or empty namespace, matching the unqualified attributes
			// written above. A MaxLimit attribute in some other namespace leaves the switch and
			// lands in AnyAttr.
			switch (reader.LocalName)
			{
				case "MaxLimit":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					// ToUInt32 converts the attribute text, so "5" becomes 5.
					maxLimitField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "MaxSchedules":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					maxSchedulesField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "MaxTimePeriodsPerDay":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					maxTimePeriodsPerDayField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "MaxSpecialDayGroups":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					maxSpecialDayGroupsField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "MaxDaysInSpecialDayGroup":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					maxDaysInSpecialDayGroupField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "MaxSpecialDaysSchedules":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					maxSpecialDaysSchedulesField = reader.ToUInt32(reader.AttributeValue);
					return true;
				}
			break;
				
				case "ExtendedRecurrenceSupported":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					// ToBoolean converts the attribute text for each of the three always-written
					// flags.
					extendedRecurrenceSupportedField = reader.ToBoolean(reader.AttributeValue);
					return true;
				}
			break;
				
				case "SpecialDaysSupported":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					specialDaysSupportedField = reader.ToBoolean(reader.AttributeValue);
					return true;
				}
			break;
				
				case "StateReportingSupported":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					stateReportingSupportedField = reader.ToBoolean(reader.AttributeValue);
					return true;
				}
			break;
				
				case "ClientSuppliedTokenSupported":
				if (string.IsNullOrEmpty(reader.NamespaceUri))
				{
					clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue);
					// Marks the flag present, so a later write sends it back.
					clientSuppliedTokenSupportedFieldSpecified = true;
					return true;
				}
			break;
			}

			// Whatever matched no case is kept as a raw attribute, so this method consumes every
			// attribute and always returns true.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Every child element, of any name, is kept raw, because this class has no typed child
			// elements.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
			return true;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			// Trims both arrays that Append filled while reading.
			reader.Trim(ref this.anyField);
		reader.Trim(ref this.anyAttrField);
		}
	}
}
