/*
 * Forwards replay type lookups by namespace and name to the shared Onvif factory unchanged.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

internal static class XmlTypeFactory
{
    public static XmlContract Create(string ns, string name)
    {
        return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
