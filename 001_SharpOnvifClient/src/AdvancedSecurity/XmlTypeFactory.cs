using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Resolves XML type names to contract objects: AuthorizationServerConfiguration (a tt:DeviceEntity)
    /// here, every other name in the shared factory.
    /// </summary>
    internal static class XmlTypeFactory
    {
        public static XmlContract Create(string ns, string name)
        {
            if (name == "AuthorizationServerConfiguration" && ns == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                return new AuthorizationServerConfiguration();
            }
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
