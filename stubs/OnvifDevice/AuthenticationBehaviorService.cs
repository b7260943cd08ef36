// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The authentication behaviour service: authentication profiles and security levels.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tab = "http://www.onvif.org/ver10/authenticationbehavior/wsdl";

        private readonly EntityStore authenticationProfiles = new EntityStore(Tab, "AuthenticationProfile", null, "Name", "Description");

        private readonly EntityStore securityLevels = new EntityStore(Tab, "SecurityLevel", null, "Name", "Priority", "Description");

        private void AddAuthenticationBehaviorService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tab + "GetServiceCapabilitiesResponse", new XElement(Tab + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("MaxAuthenticationProfiles", MaxItems), new XAttribute("MaxPoliciesPerAuthenticationProfile", MaxItems),
                    new XAttribute("MaxSecurityLevels", MaxItems), new XAttribute("MaxRecognitionGroupsPerSecurityLevel", MaxItems),
                    new XAttribute("MaxRecognitionMethodsPerRecognitionGroup", MaxItems), new XAttribute("ClientSuppliedTokenSupported", true))),
            };
            AddEntityOperations(operations, authenticationProfiles);
            AddEntityOperations(operations, securityLevels);
            AddService("authenticationbehavior_service", Tab, operations);
        }
    }
}
