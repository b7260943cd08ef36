/*
 * Forwards PTZ namespace-and-name type lookups to the shared ONVIF XmlTypeFactory.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.PTZ
{
	internal static class XmlTypeFactory
	{
		public static XmlContract Create(string ns, string name) { return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name); }
	}
}
