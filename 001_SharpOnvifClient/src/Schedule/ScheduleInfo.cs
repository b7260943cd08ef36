/*
 * Summary form of a schedule: it extends DataEntity with a Name and a Description string.
 * XmlInclude lets the XmlSerializer accept a Schedule wherever a ScheduleInfo is expected. Its
 * write and read overrides chain to DataEntity, and Schedule in turn chains to them.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	[XmlInclude(typeof(global::SharpOnvifClient.Schedule.Schedule))]
	public class ScheduleInfo : DataEntity
	{
		private string nameField;

		private string descriptionField;

		[XmlElement(Order = 0)]
		public string Name
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string Description
		{
			get
			{
				return descriptionField;
			}
			set
			{
				descriptionField = value;
			}
		}

		protected override string XmlTypeName
		{
			get { return "ScheduleInfo"; }
		}

		protected override string XmlTypeNamespace
		{
			get { return "http://www.onvif.org/ver10/schedule/wsdl"; }
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Base content is written first, then Name and Description, following Order 0 and 1.
			base.WriteXmlContent(writer);

			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Name", this.nameField);

			writer.WriteElementString("http://www.onvif.org/ver10/schedule/wsdl", "Description", this.descriptionField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Name":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.nameField = reader.ReadElementText();
					return true;
				}
				break;
				
				case "Description":
				if (reader.NamespaceUri == "http://www.onvif.org/ver10/schedule/wsdl")
				{
					this.descriptionField = reader.ReadElementText();
					return true;
				}
				break;
			}
			// Reached only when neither Name nor Description matched in the schedule namespace.
			// DataEntity members are read here, and a Name in a different namespace also ends up
			// here.
			if (base.ReadXmlElement(reader))
				return true;
			return false;
		}
	}
}
