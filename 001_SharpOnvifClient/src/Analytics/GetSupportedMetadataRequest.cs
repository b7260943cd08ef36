/*
 * Builds and parses the GetSupportedMetadata request, which holds one type as a qualified XML name
 * in a Type element. Both writing and reading go through the qualified-name helpers of the writer
 * and reader.
 */
using SharpOnvifCommon.Xml;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetSupportedMetadata", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetSupportedMetadataRequest : XmlContract
	{
		private XmlQualifiedName typeField;

		[XmlElement(Order = 0)]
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


		public GetSupportedMetadataRequest()
		{
		}

		public GetSupportedMetadataRequest(XmlQualifiedName type)
		{
			this.typeField = type;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementQualifiedName("http://www.onvif.org/ver20/analytics/wsdl", "Type", this.typeField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only a Type element in the analytics namespace is consumed; anything else returns
			// false and leaves the field unchanged.
			if (reader.LocalName == "Type" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				this.typeField = reader.ReadElementQualifiedName();
				return true;
			}
			return false;
		}
	}
}
