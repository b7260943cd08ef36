/*
 * Holds arbitrary XML child elements that extend an access profile. Reading appends every child
 * element to Any without checking its name, and writing emits them again through WriteAny. At the
 * end of the read, the array goes to reader.Trim.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class AccessProfileExtension : SharpOnvifCommon.Xml.XmlContract
	{
		private System.Xml.XmlElement[] anyField;
		[System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
		public System.Xml.XmlElement[] Any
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

		protected override string XmlTypeName => "AccessProfileExtension";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/accessrules/wsdl";

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			writer.WriteAny(this.anyField);
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// Returns true for every element, so no child is ever left for the caller.
			reader.Append(ref this.anyField, reader.ReadAnyElement());
			return true;
		}

		protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			reader.Trim(ref this.anyField);
		}
	}
}
