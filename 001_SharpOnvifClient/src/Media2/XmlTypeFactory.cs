/*
 * Maps ReceiverConfiguration in the ver20 media namespace to its own class and sends every other
 * name and namespace pair to the shared Onvif factory.
 */
namespace SharpOnvifClient.Media2
{
    internal static class XmlTypeFactory
    {
        public static SharpOnvifCommon.Xml.XmlContract Create(string ns, string name)
        {
            if (name == "ReceiverConfiguration" && ns == "http://www.onvif.org/ver20/media/wsdl")
            {
                return new ReceiverConfiguration();
            }
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
