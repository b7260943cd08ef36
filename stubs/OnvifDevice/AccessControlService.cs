// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The access control service: access points, each enabled or disabled, and areas.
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
    }
}
