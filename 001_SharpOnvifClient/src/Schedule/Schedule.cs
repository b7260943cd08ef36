/*
 * Full schedule entity. It extends ScheduleInfo with a Standard string, a list of
 * SpecialDaysSchedule entries and an Extension, and it keeps unknown attributes in AnyAttr. The
 * write overrides and EndXmlRead call the base class first, so inherited content such as Name and
 * Description precedes Standard in the output. Attribute reading likewise lets the base try first
 * and sends every leftover attribute to AnyAttr. Element reading works the other way: it tries its
 * own three names before asking the base. EndXmlRead finishes both arrays collected through Append
 * after the base has finished.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class Schedule : ScheduleInfo
	{
		private string standardField;

		private global::SharpOnvifClient.Schedule.SpecialDaysSchedule[] specialDaysField;

		private global::SharpOnvifClient.Schedule.ScheduleExtension extensionField;

		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public string Standard
		{
			get
			{
				return standardField;
			}
			set
			{
				standardField = value;
			}
		}

		[XmlElement("SpecialDays", Order = 1)]
		public global::SharpOnvifClient.Schedule.SpecialDaysSchedule[] SpecialDays
		{
			get
			{
				return specialDaysField;
			}
			set
			{
				specialDaysField = value;
			}
		}

		[XmlElement(Order = 2)]
		public global::SharpOnvifClient.Schedule.ScheduleExtension Extension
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

		/// <summary>
		/// Together with XmlTypeNamespace, this replaces the ScheduleInfo type identity with
		/// Schedule in the schedule namespace.
		/// </summary>
		protected override string XmlTypeName
		{
			get { return "Schedule"; }
		}

		protected override string XmlTypeNamespace
		{
			get { return "http://www.onvif.org/ver10/schedule/wsdl"; }
		}

		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			base.WriteXmlAttributes(writer);

			// Extra attributes are written after any attributes the base classes emit.
			writer.WriteAnyAttributes(anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Base content comes first, so the order is the inherited elements, then Standard,
			// SpecialDays and Extension, matching Order 0 to 2 here.
			base.WriteXmlContent(writer);

			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Standard", this.standardField);

			if (this.specialDaysField != null)
			{
				int count452 = this.specialDaysField.Length;
				for (int i453 = 0; i453 < count452; i453++)
				{
					// Each entry becomes its own SpecialDays element typed SpecialDaysSchedule, so
					// two entries give two sibling elements. A null array writes none.
					writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "SpecialDays", this.specialDaysField[i453], "http://www.onvif.org/ver10/schedule/wsdl", "SpecialDaysSchedule");
				}
			}

			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/schedule/wsdl", "ScheduleExtension");
		}

		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			// Attributes the base classes recognise are consumed first. Every other attribute, in
			// any namespace, is appended to AnyAttr, so this method always returns true.
			if (base.ReadXmlAttribute(reader))
				return true;

			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Standard":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.standardField = reader.ReadElementText();
					return true;
				}
			break;

				case "SpecialDays":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					// SpecialDays elements accumulate in document order.
					reader.Append(ref this.specialDaysField, reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.SpecialDaysSchedule()));
					return true;
				}
			break;
				
				case "Extension":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.extensionField = reader.ReadElementObject(() => new global::SharpOnvifClient.Schedule.ScheduleExtension());
					return true;
				}
			break;
			}

			// The base is asked only when Standard, SpecialDays or Extension did not match in the
			// schedule namespace. This is the path by which the inherited members, such as Name
			// and Description, are read.
			if (base.ReadXmlElement(reader))
				return true;
			return false;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			// The base finishing step runs before the two arrays collected here are trimmed.
			base.EndXmlRead(reader);

			reader.Trim(ref this.specialDaysField);
		reader.Trim(ref this.anyAttrField);
		}
	}
}
