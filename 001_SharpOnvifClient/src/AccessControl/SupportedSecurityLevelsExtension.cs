/*
 * Acts as an open extension holder. It keeps every child element it meets, so unknown content
 * survives a read and is written back unchanged. Its type name and namespace come from the
 * overridden properties rather than from a root element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Serialization;
using Tx_Serialization = SharpOnvifCommon.Internal.Serialization;

namespace SharpOnvifClient.AccessControl
{
	/// <summary>
	/// Indicates the supported security levels.
	/// </summary>
	[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SupportedSecurityLevelsExtension : XmlContract
	{
		private XmlElement[] anyField;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			get { return this.anyField; }
			set { this.anyField = value; }
		}

		protected override string XmlTypeName { get { return "SupportedSecurityLevelsExtension"; } }

		protected override string XmlTypeNamespace { get { return Ns.Ver10Accesscontrol; } }

		protected override void WriteXmlContent(IXmlWriter writer)
		{
            		writer.WriteAny(this.anyField);
		    
		}
		
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			
			// Appends each child element regardless of its name or namespace, then always returns
			// true to claim it.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
		    return true;
		}

		protected override void EndXmlRead(IXmlReader reader)
		{
			// Runs after reading ends. It passes the appended array to Trim by reference, so Trim
			// may replace it.
			reader.Trim(ref this.anyField);
		}
	}
}
