/*
 * Holds the ONVIF ver20 PTZ namespace URI for use inside this assembly.
 */
namespace SharpOnvifClient.PTZ;

using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;

internal static class Ns
{
    public const string Ver20Ptz = "http://www.onvif.org/ver20/ptz/wsdl";
}
