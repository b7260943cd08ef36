using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Serialization;
using Tx_Serialization = SharpOnvifCommon.Internal.Serialization;

namespace SharpOnvifClient.AccessControl
{
	/// <summary>
	/// Create an area entity of an access control system.
	/// </summary>
	[XmlRoot("SetAreaResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public class SetAreaResponse : XmlContract
	{
		/// <summary>
		/// The response body is empty; receiving it means the call succeeded.
		/// </summary>
		public SetAreaResponse()
		{
		}
	}
}
