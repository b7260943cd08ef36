/*
 * Gives the two access decisions, Granted and Denied, that ExternalAuthorizationAsync sends,
 * serialized under the access-control XML namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Serialization;
using Tx_Serialization = SharpOnvifCommon.Internal.Serialization;

namespace SharpOnvifClient.AccessControl
{
	[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
	public enum Decision
	{
		Granted,
		Denied
	}
}
