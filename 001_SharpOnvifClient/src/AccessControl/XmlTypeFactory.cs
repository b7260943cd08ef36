/*
 * Maps an XML namespace and type name to a new, empty access-control contract object, so a reader
 * can instantiate the right class. Names this factory does not handle are passed to the shared
 * ONVIF factory.
 */
using System.Runtime.CompilerServices;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
	internal static class XmlTypeFactory
    {
        /// <summary>
        /// Matches on name first and then checks the namespace. For example, "Area" in a foreign
        /// namespace breaks out of the switch and reaches the fallback.
        /// </summary>
        public static XmlContract Create(string ns, string name) {
        	switch (name) {
                    case "AccessPoint":
                        if (ns == Ns.Ver10Accesscontrol) { return new AccessPoint(); }
                        break;
                    case "AccessPointInfo":
                        if (ns == Ns.Ver10Accesscontrol) { return new AccessPointInfo(); }
                        break;
                    case "AccessPointInfoBase":
                        if (ns == Ns.Ver10Accesscontrol) { return new AccessPointInfoBase(); }
                        break;
                    case "Area":
                        if (ns == Ns.Ver10Accesscontrol) { return new Area(); }
                        break;
                    case "AreaInfo":
                        if (ns == Ns.Ver10Accesscontrol) { return new AreaInfo(); }
                        break;
                    case "AreaInfoBase":
                        if (ns == Ns.Ver10Accesscontrol) { return new AreaInfoBase(); }
                        break;
        	}
        	// Anything unmatched, including known names in other namespaces, is delegated to the
        	// common ONVIF type factory.
        	return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
	}
}
