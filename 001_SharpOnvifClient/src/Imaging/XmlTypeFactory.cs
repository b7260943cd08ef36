using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Runtime.CompilerServices;

namespace SharpOnvifClient.Imaging
{
    internal static class XmlTypeFactory
    {
        /// <summary>
        /// Delegates every lookup, so this namespace adds no types of its own to the shared
        /// factory.
        /// </summary>
        public static XmlContract Create(string ns, string name)
        {
            // Fall-through to the shared ONVIF XML type factory
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}
