/*
 * Forwards type creation by namespace and element name, unchanged, to
 * SharpOnvifCommon.Onvif.XmlTypeFactory.Create.
 */
namespace SharpOnvifClient.ActionEngine
{
    internal static class XmlTypeFactory
    {
        public static SharpOnvifCommon.Xml.XmlContract Create(string ns, string name)
        {
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
