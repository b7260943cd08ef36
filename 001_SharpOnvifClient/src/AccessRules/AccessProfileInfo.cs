/*
 * Describes an access profile by a name and an optional description, and maps those two elements
 * to and from XML on top of the DataEntity base. It is the base type of AccessProfile, and the
 * XmlInclude attribute makes that derived type known to XML serialization. Writing and reading
 * both defer to DataEntity for the inherited members.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessProfile))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class AccessProfileInfo : SharpOnvifCommon.Onvif.DataEntity
	{
		private string nameField;
		private string descriptionField;
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string? Description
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

		protected override string XmlTypeName => "AccessProfileInfo";
		protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/accessrules/wsdl";

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			// Base content is written first, so its elements come before Name and Description.
			base.WriteXmlContent(writer);
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Name", this.nameField);
			writer.WriteElementString("http://www.onvif.org/ver10/accessrules/wsdl", "Description", this.descriptionField);
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "Name" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.nameField = reader.ReadElementText();
					return true;
				case "Description" when (reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl"):
					this.descriptionField = reader.ReadElementText();
					return true;
			}
			// Elements this class does not recognise go to DataEntity, and false is returned only
			// if the base also declines them.
			if (base.ReadXmlElement(reader))
			{
				return true;
			}
			return false;
		}
	}
}
