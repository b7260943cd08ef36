// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The access control service: access points, each enabled or disabled and with an
    /// authentication profile or none, and areas. It takes external authorization decisions and
    /// feedback for its access points.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tac = "http://www.onvif.org/ver10/accesscontrol/wsdl";

        private readonly EntityStore accessPoints = new EntityStore(Tac, "AccessPoint",
            () => new XElement(Tac + "AccessPointState", new XElement(Tac + "Enabled", true)),
            "Name", "Description", "AreaFrom", "AreaTo", "EntityType", "Entity", "Capabilities");

        private readonly EntityStore areas = new EntityStore(Tac, "Area", null, "Name", "Description");

        private void AddAccessControlService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetAccessPointState"] = request => new XElement(Tac + "GetAccessPointStateResponse",
                    accessPoints.Find(request.Element(Tac + "Token")?.Value).State),
                ["EnableAccessPoint"] = request => EnableAccessPoint(request, true),
                ["DisableAccessPoint"] = request => EnableAccessPoint(request, false),
                ["SetAccessPointAuthenticationProfile"] = request => SetAuthenticationProfile(request,
                    authenticationProfiles.Find(request.Element(Tac + "AuthenticationProfileToken")?.Value).Token),
                ["DeleteAccessPointAuthenticationProfile"] = request => SetAuthenticationProfile(request, null),
                ["ExternalAuthorization"] = request =>
                {
                    // ExternalAuthorization only checks that the access point token is known. The
                    // decision in the request is neither stored nor acted on, whereas a real ONVIF
                    // device applies it at that access point by granting or refusing access.
                    accessPoints.Find(request.Element(Tac + "AccessPointToken")?.Value);
                    return new XElement(Tac + "ExternalAuthorizationResponse");
                },
                ["Feedback"] = request =>
                {
                    // Feedback likewise only checks the token and shows nothing. A real device
                    // presents the feedback to the user at that access point.
                    accessPoints.Find(request.Element(Tac + "AccessPointToken")?.Value);
                    return new XElement(Tac + "FeedbackResponse");
                },
                ["GetServiceCapabilities"] = _ => new XElement(Tac + "GetServiceCapabilitiesResponse", new XElement(Tac + "Capabilities",
                    new XAttribute("MaxLimit", MaxLimit), new XAttribute("MaxAccessPoints", MaxItems), new XAttribute("MaxAreas", MaxItems),
                    new XAttribute("ClientSuppliedTokenSupported", true),
                    new XAttribute("AccessPointManagementSupported", true), new XAttribute("AreaManagementSupported", true))),
            };
            AddEntityOperations(operations, accessPoints);
            AddEntityOperations(operations, areas);
            AddService("accesscontrol_service", Tac, operations);
        }

        private XElement EnableAccessPoint(XElement request, bool enabled)
        {
            accessPoints.Find(request.Element(Tac + "Token")?.Value).State.SetElementValue(Tac + "Enabled", enabled);
            return new XElement(Tac + (enabled ? "EnableAccessPointResponse" : "DisableAccessPointResponse"));
        }

        /// <summary>
        /// Gives the access point the authentication profile, or none when it is null; the token
        /// goes before the access point's Extension, as the schema orders them.
        /// </summary>
        private XElement SetAuthenticationProfile(XElement request, string profile)
        {
            XElement accessPoint = accessPoints.Find(request.Element(Tac + "Token")?.Value).Entity;
            accessPoint.Element(Tac + "AuthenticationProfileToken")?.Remove();
            XElement profileToken = profile == null ? null : new XElement(Tac + "AuthenticationProfileToken", profile);
            XElement extension = accessPoint.Element(Tac + "Extension");
            if (extension != null)
            {
                extension.AddBeforeSelf(profileToken);
            }
            else
            {
                accessPoint.Add(profileToken);
            }
            return new XElement(Tac + (request.Name.LocalName + "Response"));
        }
    }
}
