/*
 * Reports a schedule's current state: an Active flag that is always present, an optional
 * SpecialDay flag guarded by a Specified switch, an Extension, and any extra attributes. The class
 * has no attributes of its own, so every attribute read is stored raw in AnyAttr and written back
 * through WriteAnyAttributes. Elements are matched by name in the schedule namespace. Bool text
 * goes through the reader's ToBoolean on input and the writer's ToXml on output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ScheduleState : XmlContract
	{
		private bool activeField;

		private bool specialDayField;

		/// <summary>
		/// Records whether SpecialDay is present. While it is false, which is the default,
		/// SpecialDay is left out of the output whatever its value.
		/// </summary>
		private bool specialDayFieldSpecified;

		private global::SharpOnvifClient.Schedule.ScheduleStateExtension extensionField;

		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public bool Active
		{
			get
			{
				return activeField;
			}
			set
			{
				activeField = value;
			}
		}

		[XmlElement(Order = 1)]
		public bool SpecialDay
		{
			get
			{
				return specialDayField;
			}
			set
			{
				specialDayField = value;
			}
		}

		/// <summary>
		/// Setting SpecialDay alone does not set this flag. Callers must also set it to true, or
		/// the value is never written.
		/// </summary>
		[XmlIgnore]
		public bool SpecialDaySpecified
		{
			get
			{
				return specialDayFieldSpecified;
			}
			set
			{
				specialDayFieldSpecified = value;
			}
		}

		[XmlElement(Order = 2)]
		public global::SharpOnvifClient.Schedule.ScheduleStateExtension Extension
		{
			get
			{
				return extensionField;
			}
			set
			{
				extensionField = value;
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
			get { return "ScheduleState"; }
		}

		protected override string XmlTypeNamespace
		{
			get { return "http://www.onvif.org/ver10/schedule/wsdl"; }
		}

		/// <summary>
		/// Writes only the extra attributes. Unlike Schedule, this makes no base call.
		/// </summary>
		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			writer.WriteAnyAttributes(anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Active is written on every call, even when it is false, because it has no Specified
			// flag.
			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Active", writer.ToXml(this.activeField));

			if (this.specialDayFieldSpecified)
			{
				writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDay", writer.ToXml(this.specialDayField));
			}

			// The Extension element is typed ScheduleStateExtension in the schedule namespace.
			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/schedule/wsdl", "ScheduleStateExtension");
		}

		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			// Every attribute, including one with no namespace, goes into AnyAttr, so this method
			// always returns true.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Active":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.activeField = reader.ToBoolean(reader.ReadElementText());
					return true;
				}
			break;

				case "SpecialDay":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					// Reading SpecialDay sets the Specified flag, so a read followed by a write
					// keeps the element. If the element is absent, the flag stays false.
					this.specialDayField = reader.ToBoolean(reader.ReadElementText());
					this.specialDayFieldSpecified = true;
					return true;
				}
			break;

				case "Extension":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.extensionField = reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.ScheduleStateExtension());
					return true;
				}
			break;
			}

			// Unknown names, or known names outside the schedule namespace, are not consumed here.
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			// Only AnyAttr is collected by Append in this class, so it is the only array trimmed.
			reader.Trim(ref this.anyAttrField);
		}
	}
}
