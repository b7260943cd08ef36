/*
 * Holds the access-control namespace URI that serializers match element namespaces against.
 */
namespace SharpOnvifClient.AccessControl
{
	internal static class Ns
	{
		public const string Ver10Accesscontrol = "http://www.onvif.org/ver10/accesscontrol/wsdl";
	}
}
