/*
 * Holds one access-policy record (a schedule token, an entity, its qualified type name and an
 * optional extension) and maps it to and from XML in the accessrules namespace. Writing emits the
 * four child elements in the same order as the Order values on the properties. Attributes that no
 * field models are carried in the AnyAttr array. Reading dispatches on each child's local name and
 * namespace and appends every attribute to that array. When reading ends, EndXmlRead passes the
 * array to reader.Trim.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class AccessPolicy : SharpOnvifCommon.Xml.XmlContract
	{
		private string scheduleTokenField;
		private string entityField;
		/// <summary>
		/// EntityType is a qualified name, so it is written and read with the qualified-name calls
		/// rather than as plain text.
		/// </summary>
		private System.Xml.XmlQualifiedName entityTypeField;
		private AccessPolicyExtension? extensionField;
		/// <summary>
		/// Collects every attribute seen while reading; ReadXmlAttribute claims each one here
		/// because the class has no named attribute field.
		/// </summary>
		private System.Xml.XmlAttribute[]? anyAttrField;
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ScheduleToken
		{
			get
			{
				return scheduleTokenField;
			}
			set
			{
				scheduleTokenField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Entity
		{
			get
			{
				return entityField;
			}
			set
			{
				entityField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public System.Xml.XmlQualifiedName EntityType
		{
			get
			{
				return entityTypeField;
			}
			set
			{
				entityTypeField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public AccessPolicyExtension? Extension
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
		
		protected override string XmlTypeName => "AccessPolicy";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/accessrules/wsdl";

		protected override void WriteXmlAttributes(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			// Only the extra attributes are written, since the class declares no named attribute
			// of its own.
			writer.WriteAnyAttributes(this.anyAttrField);
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "ScheduleToken", this.scheduleTokenField);
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Entity", this.entityField);
			writer.WriteElementQualifiedName("http://www.onvif.org/ver10/accessrules/wsdl", "EntityType", this.entityTypeField);
			// The trailing namespace and type name identify the extension's schema type; the field
			// is passed as is, whether or not it is null.
			writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "Extension", this.extensionField, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessPolicyExtension");
		}

		protected override bool ReadXmlAttribute(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// Returns true for every attribute, so none is reported back as unhandled.
			reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
			return true;
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				// Because of the namespace guard, a ScheduleToken element from another namespace
				// falls through to return false.
				case "ScheduleToken" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.scheduleTokenField = reader.ReadElementText();
					return true;
				case "Entity" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.entityField = reader.ReadElementText();
					return true;
				case "EntityType" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.entityTypeField = reader.ReadElementQualifiedName();
					return true;
				case "Extension" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.extensionField = reader.ReadElementObject(() => new AccessPolicyExtension());
					return true;
			}
			// False tells the caller that this element was not consumed here.
			return false;
		}

		protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// Runs after all attributes have been appended, so the accumulated array is handed to
			// Trim once.
			reader.Trim(ref this.anyAttrField);
		}
	}
}
