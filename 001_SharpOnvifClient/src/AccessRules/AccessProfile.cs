/*
 * Extends AccessProfileInfo with a list of access policies, an optional extension and unmodelled
 * attributes, and maps the whole profile to and from XML. For writing and for attributes, each
 * override calls the base first. Inherited elements therefore come before the policy elements, and
 * the base can claim an attribute before the rest go into AnyAttr. Element reading tries this
 * class's own names first and only then defers to the base. EndXmlRead passes both accumulated
 * arrays to reader.Trim after the base has finished.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class AccessProfile : AccessProfileInfo
	{
		/// <summary>
		/// Repeated AccessPolicy elements are gathered here one at a time while reading.
		/// </summary>
		private AccessPolicy[]? accessPolicyField;
		private AccessProfileExtension? extensionField;
		private System.Xml.XmlAttribute[]? anyAttrField;

		[System.Xml.Serialization.XmlElementAttribute("AccessPolicy", Order=0)]
		public AccessPolicy[]? AccessPolicy
		{
			get
			{
				return accessPolicyField;
			}
			set
			{
				accessPolicyField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public AccessProfileExtension? Extension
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
		
		[System.Xml.Serialization.XmlAnyAttributeAttribute()]
		public System.Xml.XmlAttribute[]? AnyAttr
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

		protected override string XmlTypeName => "AccessProfile";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/accessrules/wsdl";

		protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			base.WriteXmlAttributes(writer);
			writer.WriteAnyAttributes(this.anyAttrField);
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			// Base content is written first, so the inherited elements precede AccessPolicy in the
			// output.
			base.WriteXmlContent(writer);
			// A null array writes no AccessPolicy elements. Otherwise each entry becomes its own
			// sibling element; for example, three policies give three AccessPolicy elements.
			if (this.accessPolicyField is not null)
			{
				for (int i = 0; i < this.accessPolicyField.Length; i++)
				{
					writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessPolicy", this.accessPolicyField[i], "http://www.onvif.org/ver10/accessrules/wsdl", "AccessPolicy");
				}
			}
			writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfileExtension");
		}

		protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// The base gets first refusal; only attributes it does not claim land in anyAttrField.
			if (base.ReadXmlAttribute(reader))
			{
				return true;
			}
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "AccessPolicy" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					// Each occurrence is read into a new AccessPolicy and appended, so repeated
					// elements build up the array in document order.
					reader.Append(ref this.accessPolicyField, reader.ReadElementObject(() => new AccessPolicy()));
					return true;
				case "Extension" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.extensionField = reader.ReadElementObject(() => new AccessProfileExtension());
					return true;
			}
			// Names not matched above, such as the inherited Name and Description, are passed down
			// to the base reader.
			if (base.ReadXmlElement(reader))
			{
				return true;
			}
			return false;
		}

		protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// Base cleanup runs before this class trims its own arrays.
			base.EndXmlRead(reader);
			reader.Trim(ref this.accessPolicyField);
			reader.Trim(ref this.anyAttrField);
		}
	}
}
