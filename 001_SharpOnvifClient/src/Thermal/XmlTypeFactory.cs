namespace SharpOnvifClient.Thermal
{
    /// <summary>
    /// Forwards to the shared ONVIF factory. The result is nullable, so callers must handle null.
    /// </summary>
    internal static class XmlTypeFactory
    {
        /// <summary>Creates a new instance of <see cref="SharpOnvifCommon.Xml.XmlContract"/> for the given namespace and element name.</summary>
        /// <param name="ns">The XML namespace URI.</param>
        /// <param name="name">The element name.</param>
        /// <returns>A <see cref="SharpOnvifCommon.Xml.XmlContract"/> instance for the specified type.</returns>
        public static SharpOnvifCommon.Xml.XmlContract? Create(string ns, string name) => SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
    }
}
