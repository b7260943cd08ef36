/*
 * Carries the SetHomePosition body, just the profile token, written and read as one ProfileToken
 * text element in the ptz wsdl namespace.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for SetHomePosition.
	/// </summary>
	[XmlRoot(ElementName="SetHomePosition", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetHomePositionRequest : XmlContract
	{
		
		private string profileTokenField;
		
		/// <summary>
		/// A reference to the MediaProfile.
		/// </summary>
		[XmlElement(Order=0)]
		public string ProfileToken
		{
			get
			{
				return this.profileTokenField;
			}
			set
			{
				this.profileTokenField = value;
			}
		}

		public SetHomePositionRequest()
		{
		}
		
		public SetHomePositionRequest(string profileToken)
		{
			this.profileTokenField = profileToken;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
		}

		/// <summary>
		/// A single if covers the one known child. It returns false for any other element,
		/// including ProfileToken under a different namespace, and a repeated ProfileToken leaves
		/// the last text in the field.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
			{
				this.profileTokenField = reader.ReadElementText();
				return true;
			}

			return false;
		}
	}
}
