/*
 * Holds the access-rules namespace URI for matching element namespaces.
 */
namespace SharpOnvifClient.AccessRules
{
	internal static class Ns
	{
		public const string Ver10Accessrules = "http://www.onvif.org/ver10/accessrules/wsdl";
	}
}
