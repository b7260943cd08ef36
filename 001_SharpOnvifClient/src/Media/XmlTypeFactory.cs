/*
 * Gives the media namespace access to the shared ONVIF type factory.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media;

internal static class XmlTypeFactory
{
    /// <summary>
    /// Passes the namespace and type name straight to the shared factory.
    /// </summary>
    public static XmlContract? Create(string ns, string name) => SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
}
