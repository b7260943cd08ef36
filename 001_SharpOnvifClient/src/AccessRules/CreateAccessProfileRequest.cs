/*
 * Request body for creating an access profile, serialised as a CreateAccessProfile root element
 * that holds a single AccessProfile child. The parameterless constructor leaves the profile null
 * until ReadXmlElement or the setter assigns it. The other constructor sets the profile directly
 * for the client's convenience overload.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlRootAttribute("CreateAccessProfile", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class CreateAccessProfileRequest : SharpOnvifCommon.Xml.XmlContract
	{
		private AccessProfile accessProfileField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public AccessProfile AccessProfile
		{
			get
			{
				return accessProfileField;
			}
			set
			{
				accessProfileField = value;
			}
		}

		public CreateAccessProfileRequest()
		{
		}

		public CreateAccessProfileRequest(AccessProfile accessProfile)
		{
			this.accessProfileField = accessProfile;
		}

		protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
		{
			writer.WriteElement("http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile", this.accessProfileField, "http://www.onvif.org/ver10/accessrules/wsdl", "AccessProfile");
		}

		protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
		{
			// Only an AccessProfile element in the accessrules namespace is accepted, and any
			// other child returns false. A second AccessProfile element replaces the first rather
			// than adding to it.
			if (reader.LocalName == "AccessProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/accessrules/wsdl")
			{
				this.accessProfileField = reader.ReadElementObject(() => new AccessProfile());
				return true;
			}
			return false;
		}
	}
}
