/*
 * Holds XML namespace URIs for the OASIS notification and ONVIF event services, visible only
 * inside this assembly.
 */
namespace SharpOnvifClient.Events;

internal static class Ns
{
    public const string B2 = "http://docs.oasis-open.org/wsn/b-2";
    public const string T1 = "http://docs.oasis-open.org/wsn/t-1";
    public const string Ver10Events = "http://www.onvif.org/ver10/events/wsdl";
}
