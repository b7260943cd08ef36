// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The provisioning service for the one video source: pan, tilt, zoom, roll and focus moves,
    /// each counted in the source's usage, and stop.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tpv = "http://www.onvif.org/ver10/provisioning/wsdl";

        // The directions each move takes, by axis, in the order Usage lists the axes.
        private static readonly (string Axis, string[] Directions)[] ProvisioningAxes =
        {
            ("Pan", new[] { "Left", "Right" }),
            ("Tilt", new[] { "Up", "Down" }),
            ("Zoom", new[] { "Wide", "Telephoto" }),
            ("Roll", new[] { "Clockwise", "Counterclockwise", "Auto" }),
            ("Focus", new[] { "Near", "Far", "Auto" }),
        };

        // The lifetime number of moves on each axis.
        private readonly Dictionary<string, int> provisioningUsage = ProvisioningAxes.ToDictionary(a => a.Axis, _ => 0);

        private void AddProvisioningService()
        {
            var operations = ProvisioningAxes.ToDictionary(a => a.Axis + "Move", a => (Func<XElement, XElement>)(request =>
            {
                ProvisioningSource(request);
                if (!a.Directions.Contains(request.Element(Tpv + "Direction")?.Value))
                {
                    throw new DeviceFault("InvalidArgVal", "A " + a.Axis + " move goes " + string.Join(", ", a.Directions) + ".");
                }
                provisioningUsage[a.Axis]++;
                return new XElement(Tpv + a.Axis + "MoveResponse");
            }));
            operations["Stop"] = request =>
            {
                ProvisioningSource(request);
                return new XElement(Tpv + "StopResponse");
            };
            // No lifetime limit on moves; roll and focus have an automatic direction.
            operations["GetServiceCapabilities"] = _ => new XElement(Tpv + "GetServiceCapabilitiesResponse", new XElement(Tpv + "Capabilities",
                new XElement(Tpv + "DefaultTimeout", "PT1S"),
                new XElement(Tpv + "Source", new XAttribute("VideoSourceToken", VideoSourceToken), new XAttribute("AutoLevel", true), new XAttribute("AutoFocus", true))));
            operations["GetUsage"] = request =>
            {
                ProvisioningSource(request);
                return new XElement(Tpv + "GetUsageResponse", new XElement(Tpv + "Usage",
                    ProvisioningAxes.Where(a => provisioningUsage[a.Axis] > 0).Select(a => new XElement(Tpv + a.Axis, provisioningUsage[a.Axis]))));
            };
            AddService("provisioning_service", Tpv, operations);
        }

        private static void ProvisioningSource(XElement request)
        {
            if (request.Element(Tpv + "VideoSource")?.Value != VideoSourceToken)
            {
                throw new DeviceFault("NoSource", "The requested video source does not exist.");
            }
        }
    }
}
