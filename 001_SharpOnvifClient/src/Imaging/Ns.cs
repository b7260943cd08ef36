/*
 * Holds the ONVIF imaging service XML namespace URI, internal to this assembly.
 */
namespace SharpOnvifClient.Imaging;

internal static class Ns
{
    public const string Ver20Imaging = "http://www.onvif.org/ver20/imaging/wsdl";
}
