// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The access rules service: access profiles.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tar = "http://www.onvif.org/ver10/accessrules/wsdl";

        private readonly EntityStore accessProfiles = new EntityStore(Tar, "AccessProfile", null, "Name", "Description");

        private void AddAccessRulesService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tar + "GetServiceCapabilitiesResponse", new XElement(Tar + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("MaxAccessProfiles", MaxItems), new XAttribute("MaxAccessPoliciesPerAccessProfile", MaxItems),
                    new XAttribute("MultipleSchedulesPerAccessPointSupported", true), new XAttribute("ClientSuppliedTokenSupported", true))),
            };
            AddEntityOperations(operations, accessProfiles);
            AddService("accessrules_service", Tar, operations);
        }
    }
}
