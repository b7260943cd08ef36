using System;
using System.Collections.Generic;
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
	/// Indicates the capabilities of the service.
	/// </summary>
	[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class ServiceCapabilities : XmlContract
	{
		/// <summary>
		/// Unknown child elements kept so they survive a read and a later write.
		/// </summary>
		private XmlElement[] anyField;

		private uint maxLimitField;

		/// <summary>
		/// Paired with its Specified flag below; the value is written only when that flag is true.
		/// </summary>
		private uint maxAccessPointsField;

		private bool maxAccessPointsFieldSpecified;

		private uint maxAreasField;

		private bool maxAreasFieldSpecified;

		private bool clientSuppliedTokenSupportedField;

		private bool clientSuppliedTokenSupportedFieldSpecified;

		private bool accessPointManagementSupportedField;

		private bool accessPointManagementSupportedFieldSpecified;

		private bool areaManagementSupportedField;

		private bool areaManagementSupportedFieldSpecified;

		/// <summary>
		/// Attributes the reader does not recognise, kept and written back.
		/// </summary>
		private XmlAttribute[] anyAttrField;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			get { return this.anyField; }
			set { this.anyField = value; }
		}

		/// <summary>
		/// Indicates the maximum number of entries returned by a single Get&lt;Entity&gt;List or Get&lt;Entity&gt;Info request. The device shall never return more than this number of entities in a single response.
		/// </summary>
		[XmlAttribute()]
		public uint MaxLimit
		{
			get { return this.maxLimitField; }
			set { this.maxLimitField = value; }
		}

		/// <summary>
		/// Maximum number of supported access points. 
		/// </summary>
		[XmlAttribute()]
		public uint MaxAccessPoints
		{
			get { return this.maxAccessPointsField; }
			set { this.maxAccessPointsField = value; }
		}

		[XmlIgnore()]
		public bool MaxAccessPointsSpecified
		{
			get { return this.maxAccessPointsFieldSpecified; }
			set { this.maxAccessPointsFieldSpecified = value; }
		}

		/// <summary>
		/// Maximum number of supported access areas.
		/// </summary>
		[XmlAttribute()]
		public uint MaxAreas
		{
			get { return this.maxAreasField; }
			set { this.maxAreasField = value; }
		}

		[XmlIgnore()]
		public bool MaxAreasSpecified
		{
			get { return this.maxAreasFieldSpecified; }
			set { this.maxAreasFieldSpecified = value; }
		}

		/// <summary>
		/// Indicates whether or not the PACS allows the tokens for the configurations to be supplied by the client or should always be fixed by the device. A token in ONVIF should always be a string with more than one (1) and less than 64 characters. The used characters should be limited to UTF-8 characters excluding control characters and space. 
		/// </summary>
		[XmlAttribute()]
		public bool ClientSuppliedTokenSupported
		{
			get { return this.clientSuppliedTokenSupportedField; }
			set { this.clientSuppliedTokenSupportedField = value; }
		}

		[XmlIgnore()]
		public bool ClientSuppliedTokenSupportedSpecified
		{
			get { return this.clientSuppliedTokenSupportedFieldSpecified; }
			set { this.clientSuppliedTokenSupportedFieldSpecified = value; }
		}

		/// <summary>
		/// Indicate if access point management is supported by the service. If a service does not have any access point management possibilities it shall not be required to implement any of the access control commands that operates on the access point entity.
		/// </summary>
		[XmlAttribute()]
		public bool AccessPointManagementSupported
		{
			get { return this.accessPointManagementSupportedField; }
			set { this.accessPointManagementSupportedField = value; }
		}

		[XmlIgnore()]
		public bool AccessPointManagementSupportedSpecified
		{
			get { return this.accessPointManagementSupportedFieldSpecified; }
			set { this.accessPointManagementSupportedFieldSpecified = value; }
		}

		/// <summary>
		/// Indicate if access area management is supported by the service. If a service does not have any area management possibilities it shall not be required to implement any of the access control commands that operates on the area entity.
		/// </summary>
		[XmlAttribute()]
		public bool AreaManagementSupported
		{
			get { return this.areaManagementSupportedField; }
			set { this.areaManagementSupportedField = value; }
		}

		[XmlIgnore()]
		public bool AreaManagementSupportedSpecified
		{
			get { return this.areaManagementSupportedFieldSpecified; }
			set { this.areaManagementSupportedFieldSpecified = value; }
		}

		[XmlAnyAttribute()]
		public XmlAttribute[] AnyAttr
		{
			get { return this.anyAttrField; }
			set { this.anyAttrField = value; }
		}

		/// <summary>
		/// Type name and namespace this contract writes as its xsi type.
		/// </summary>
		protected override string XmlTypeName { get { return "ServiceCapabilities"; } }

		protected override string XmlTypeNamespace { get { return Ns.Ver10Accesscontrol; } }

		protected override void WriteXmlAttributes(IXmlWriter writer)
		{
			// MaxLimit has no Specified flag, so it is always written, as 0 when never set.
			writer.WriteAttributeString(null, "MaxLimit", writer.ToXml(this.maxLimitField));
			// Optional attributes are written only when their Specified flag is set; a value of 0
			// or false alone does not write them.
			if (this.maxAccessPointsFieldSpecified)
			{
				writer.WriteAttributeString(null, "MaxAccessPoints", writer.ToXml(this.maxAccessPointsField));
			}

			if (this.maxAreasFieldSpecified)
			{
				writer.WriteAttributeString(null, "MaxAreas", writer.ToXml(this.maxAreasField));
			}

			if (this.clientSuppliedTokenSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "ClientSuppliedTokenSupported", writer.ToXml(this.clientSuppliedTokenSupportedField));
			}

			if (this.accessPointManagementSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "AccessPointManagementSupported", writer.ToXml(this.accessPointManagementSupportedField));
			}

			if (this.areaManagementSupportedFieldSpecified)
			{
				writer.WriteAttributeString(null, "AreaManagementSupported", writer.ToXml(this.areaManagementSupportedField));
			}

			writer.WriteAnyAttributes(this.anyAttrField);
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
            		writer.WriteAny(this.anyField);
		    
		}
		
		/// <summary>
		/// Known attributes must have no namespace; a known name in any namespace falls through and
		/// is kept as an unknown attribute.
		/// </summary>
		protected override bool ReadXmlAttribute(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "MaxLimit":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						// Reading MaxLimit sets no flag, so a missing attribute cannot be told
						// apart from 0.
						this.maxLimitField = reader.ToUInt32(reader.AttributeValue);
						return true;
					}
					break;
		        case "MaxAccessPoints":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.maxAccessPointsField = reader.ToUInt32(reader.AttributeValue);
						// Reading an optional attribute also sets its flag, so a value read in is
						// written back out.
						this.maxAccessPointsFieldSpecified = true;
						return true;
					}
					break;
		        case "MaxAreas":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.maxAreasField = reader.ToUInt32(reader.AttributeValue);
						this.maxAreasFieldSpecified = true;
						return true;
					}
					break;
		        case "ClientSuppliedTokenSupported":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.clientSuppliedTokenSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.clientSuppliedTokenSupportedFieldSpecified = true;
						return true;
					}
					break;
		        case "AccessPointManagementSupported":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.accessPointManagementSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.accessPointManagementSupportedFieldSpecified = true;
						return true;
					}
					break;
		        case "AreaManagementSupported":
		            if (string.IsNullOrEmpty(reader.NamespaceUri))
					{
						this.areaManagementSupportedField = reader.ToBoolean(reader.AttributeValue);
						this.areaManagementSupportedFieldSpecified = true;
						return true;
					}
					break;            }

			// Every attribute not handled above goes to AnyAttr, and true is returned, so no
			// attribute is rejected.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			
			// This type has no named children; every child element is kept in Any.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
		    return true;
		}

		/// <summary>
		/// Trim runs after the whole element is read, once all Append calls are done.
		/// </summary>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.anyField);
			reader.Trim(ref this.anyAttrField);
		}
	}
}
