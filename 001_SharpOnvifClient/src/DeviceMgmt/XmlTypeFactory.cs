/*
 * Creates the XmlContract for a namespace and type name, handling device-namespace
 * StorageConfiguration here and passing every other pair to the shared ONVIF factory.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    internal static class XmlTypeFactory
    {
        public static XmlContract Create(string ns, string name)
        {
            if (name == "StorageConfiguration" && ns == "http://www.onvif.org/ver10/device/wsdl")
                return new StorageConfiguration();

            return global::SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
