/*
 * Forwards XmlContract creation by namespace and element name to the shared Onvif factory.
 */
using SharpOnvifCommon.Xml;
namespace SharpOnvifClient.Search {
    internal static class XmlTypeFactory {
        public static XmlContract? Create(string ns, string name) => SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
