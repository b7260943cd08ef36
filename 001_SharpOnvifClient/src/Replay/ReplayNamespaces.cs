/*
 * Holds the two namespace URIs that the replay contracts write and read.
 */
namespace SharpOnvifClient.Replay;

internal static class ReplayNamespaces
{
    public const string Wsdl = "http://www.onvif.org/ver10/replay/wsdl";
    public const string Schema = "http://www.onvif.org/ver10/schema";
}
