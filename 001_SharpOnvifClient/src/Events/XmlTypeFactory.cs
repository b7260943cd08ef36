/*
 * Forwards every namespace and type-name lookup to the shared Onvif type factory.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events
{
	internal static class XmlTypeFactory
	{
		public static XmlContract Create(string ns, string name)
		{
			return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
		}
	}
}
