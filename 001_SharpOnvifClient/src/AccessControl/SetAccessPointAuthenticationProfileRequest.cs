/*
 * Carries the two tokens for a SetAccessPointAuthenticationProfile call: the access point's token
 * and the authentication profile token to attach to it. WriteXmlContent emits them as sibling
 * elements in the access-control namespace. ReadXmlElement fills them back in when it meets
 * elements with matching names.
 */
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
	/// Create the authentication profile of an access point.
	/// </summary>
	[XmlRoot("SetAccessPointAuthenticationProfile", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SetAccessPointAuthenticationProfileRequest : XmlContract
	{
		private string tokenField;

		private string authenticationProfileTokenField;

		[XmlElement(Order = 0)]
		public string Token
		{
			get { return this.tokenField; }
			set { this.tokenField = value; }
		}

		[XmlElement(Order = 1)]
		public string AuthenticationProfileToken
		{
			get { return this.authenticationProfileTokenField; }
			set { this.authenticationProfileTokenField = value; }
		}

		public SetAccessPointAuthenticationProfileRequest()
		{
		}
		
		/// <summary>
		/// Lets the interface's token-and-profile overload build the request in one step. Either
		/// argument may be null, because nothing here checks it.
		/// </summary>
		public SetAccessPointAuthenticationProfileRequest(string token, string authenticationProfileToken)
		{
			this.tokenField = token;
			this.authenticationProfileTokenField = authenticationProfileToken;
		}
		
		/// <summary>
		/// Writes Token first and AuthenticationProfileToken second, following the Order 0 and
		/// Order 1 values on the properties.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
		    writer.WriteElementString(Ns.Ver10Accesscontrol, "Token", this.tokenField);
			writer.WriteElementString(Ns.Ver10Accesscontrol, "AuthenticationProfileToken", this.authenticationProfileTokenField);}


		/// <summary>
		/// A child is accepted only when both its local name and its namespace match. A Token
		/// element from another namespace breaks out of the switch.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
		        case "Token":
		            if (reader.NamespaceUri == Ns.Ver10Accesscontrol)
					{
			            this.tokenField = reader.ReadElementText();
			            return true;
		            }
		            break;
		        case "AuthenticationProfileToken":
		            if (reader.NamespaceUri == Ns.Ver10Accesscontrol)
					{
			            this.authenticationProfileTokenField = reader.ReadElementText();
			            return true;
		            }
		            break; }

		    // Returning false marks the element as not consumed by this class.
		    return false;
		}
	}
}
