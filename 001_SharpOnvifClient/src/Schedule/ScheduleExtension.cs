/*
 * Open extension point for Schedule. Every child element, whatever its name or namespace, is kept
 * as a raw XmlElement in Any and written back through WriteAny in the order it was read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ScheduleExtension : XmlContract
	{
		private XmlElement[] anyField;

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

		protected override string XmlTypeName
		{
			get { return "ScheduleExtension"; }
		}

		protected override string XmlTypeNamespace
		{
			get { return "http://www.onvif.org/ver10/schedule/wsdl"; }
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteAny(this.anyField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// There is no name or namespace check, so every child element is consumed and
			// appended, and this method never returns false.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
			return true;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			// Trims the array built by Append once all children are read.
			reader.Trim(ref this.anyField);
		}
	}
}
