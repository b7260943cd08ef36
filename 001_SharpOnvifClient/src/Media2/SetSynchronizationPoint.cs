/*
 * Sends a single profile token as the body of a SetSynchronizationPoint request and reads it back.
 * The response type is an empty XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetSynchronizationPoint", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetSynchronizationPointRequest : XmlContract
	{
		private string profileTokenField;

		[XmlElement(Order = 0)]
		public string ProfileToken
		{
			get
			{
				return profileTokenField;
			}
			set
			{
				profileTokenField = value;
			}
		}

		public SetSynchronizationPointRequest()
		{
		}

		public SetSynchronizationPointRequest(string profileToken)
		{
			profileTokenField = profileToken;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The token is passed straight to WriteElementString as the only child element, in the
			// media namespace.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// The element's text becomes the token, and a repeated element overwrites it. An
			// element with a different name or namespace returns false, leaving the token null
			// after the parameterless constructor.
			if (reader.LocalName == "ProfileToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}

	[XmlRoot("SetSynchronizationPointResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetSynchronizationPointResponse : XmlContract
	{
	}
}
