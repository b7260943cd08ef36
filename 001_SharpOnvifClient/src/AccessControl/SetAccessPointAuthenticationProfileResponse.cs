/*
 * Models the empty reply to SetAccessPointAuthenticationProfile. The class has no fields and
 * overrides no read or write step, so only its root element name and namespace describe it.
 */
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
	[XmlRoot("SetAccessPointAuthenticationProfileResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SetAccessPointAuthenticationProfileResponse : XmlContract
	{
		public SetAccessPointAuthenticationProfileResponse()
		{
		}
	}
}
