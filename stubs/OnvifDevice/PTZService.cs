// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The PTZ service: one node in the generic spaces (pan and tilt -1..1, zoom 0..1), its
    /// configuration in the configured profiles, moves, status and presets.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";

        private const string PtzNodeToken = "PTZNode_1";
        private const string PanTiltPositionSpace = "http://www.onvif.org/ver10/tptz/PanTiltSpaces/PositionGenericSpace";
        private const string ZoomPositionSpace = "http://www.onvif.org/ver10/tptz/ZoomSpaces/PositionGenericSpace";

        private sealed record PtzPreset(string Token, string Name, float Pan, float Tilt, float Zoom);

        private float pan, tilt, zoom;
        private string panTiltStatus = "IDLE", zoomStatus = "IDLE";
        private readonly List<PtzPreset> presets = new List<PtzPreset>();
        private int presetCount;

        private void AddPtzService()
        {
            AddService("ptz_service", Tptz, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetNodes"] = _ => new XElement(Tptz + "GetNodesResponse", new XElement(Tptz + "PTZNode", new XAttribute("token", PtzNodeToken),
                    new XElement(Tt + "Name", "StandInHead"),
                    new XElement(Tt + "SupportedPTZSpaces",
                        Space("AbsolutePanTiltPositionSpace", "PanTiltSpaces/PositionGenericSpace", -1, 1, true),
                        Space("AbsoluteZoomPositionSpace", "ZoomSpaces/PositionGenericSpace", 0, 1),
                        Space("RelativePanTiltTranslationSpace", "PanTiltSpaces/TranslationGenericSpace", -1, 1, true),
                        Space("RelativeZoomTranslationSpace", "ZoomSpaces/TranslationGenericSpace", -1, 1),
                        Space("ContinuousPanTiltVelocitySpace", "PanTiltSpaces/VelocityGenericSpace", -1, 1, true),
                        Space("ContinuousZoomVelocitySpace", "ZoomSpaces/VelocityGenericSpace", -1, 1),
                        Space("PanTiltSpeedSpace", "PanTiltSpaces/GenericSpeedSpace", 0, 1),
                        Space("ZoomSpeedSpace", "ZoomSpaces/ZoomGenericSpeedSpace", 0, 1)),
                    new XElement(Tt + "MaximumNumberOfPresets", 16),
                    new XElement(Tt + "HomeSupported", "false"))),
                ["GetConfigurations"] = _ => new XElement(Tptz + "GetConfigurationsResponse", PtzConfigurationXml(Tptz + "PTZConfiguration")),
                ["AbsoluteMove"] = request =>
                {
                    PtzProfile(request);
                    MoveTo(request.Element(Tptz + "Position"), false);
                    return new XElement(Tptz + "AbsoluteMoveResponse");
                },
                ["RelativeMove"] = request =>
                {
                    PtzProfile(request);
                    MoveTo(request.Element(Tptz + "Translation"), true);
                    return new XElement(Tptz + "RelativeMoveResponse");
                },
                ["ContinuousMove"] = request =>
                {
                    PtzProfile(request);
                    XElement velocity = request.Element(Tptz + "Velocity");
                    panTiltStatus = velocity?.Element(Tt + "PanTilt") != null ? "MOVING" : panTiltStatus;
                    zoomStatus = velocity?.Element(Tt + "Zoom") != null ? "MOVING" : zoomStatus;
                    return new XElement(Tptz + "ContinuousMoveResponse");
                },
                ["Stop"] = request =>
                {
                    PtzProfile(request);
                    panTiltStatus = (bool?)request.Element(Tptz + "PanTilt") != false ? "IDLE" : panTiltStatus;
                    zoomStatus = (bool?)request.Element(Tptz + "Zoom") != false ? "IDLE" : zoomStatus;
                    return new XElement(Tptz + "StopResponse");
                },
                ["GetStatus"] = request =>
                {
                    PtzProfile(request);
                    return new XElement(Tptz + "GetStatusResponse", new XElement(Tptz + "PTZStatus",
                        PtzVector(Tt + "Position", pan, tilt, zoom),
                        new XElement(Tt + "MoveStatus", new XElement(Tt + "PanTilt", panTiltStatus), new XElement(Tt + "Zoom", zoomStatus)),
                        new XElement(Tt + "UtcTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"))));
                },
                ["SetPreset"] = SetPreset,
                ["GetPresets"] = request =>
                {
                    PtzProfile(request);
                    return new XElement(Tptz + "GetPresetsResponse", presets.Select(p => new XElement(Tptz + "Preset", new XAttribute("token", p.Token),
                        new XElement(Tt + "Name", p.Name),
                        PtzVector(Tt + "PTZPosition", p.Pan, p.Tilt, p.Zoom))));
                },
                ["GotoPreset"] = request =>
                {
                    PtzProfile(request);
                    PtzPreset preset = FindPreset(request.Element(Tptz + "PresetToken")?.Value);
                    (pan, tilt, zoom) = (preset.Pan, preset.Tilt, preset.Zoom);
                    return new XElement(Tptz + "GotoPresetResponse");
                },
                ["RemovePreset"] = request =>
                {
                    PtzProfile(request);
                    presets.Remove(FindPreset(request.Element(Tptz + "PresetToken")?.Value));
                    return new XElement(Tptz + "RemovePresetResponse");
                },
            });
        }

        private static XElement Space(string name, string space, float min, float max, bool panTilt = false)
        {
            return new XElement(Tt + name,
                new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/" + space),
                new XElement(Tt + "XRange", new XElement(Tt + "Min", min), new XElement(Tt + "Max", max)),
                panTilt ? new XElement(Tt + "YRange", new XElement(Tt + "Min", min), new XElement(Tt + "Max", max)) : null);
        }

        private static XElement PtzVector(XName name, float pan, float tilt, float zoom)
        {
            return new XElement(name,
                new XElement(Tt + "PanTilt", new XAttribute("x", pan), new XAttribute("y", tilt), new XAttribute("space", PanTiltPositionSpace)),
                new XElement(Tt + "Zoom", new XAttribute("x", zoom), new XAttribute("space", ZoomPositionSpace)));
        }

        private XElement PtzConfigurationXml(XName name)
        {
            return new XElement(name, new XAttribute("token", "PTZConfig_1"),
                new XElement(Tt + "Name", "MainPTZ"),
                new XElement(Tt + "UseCount", UseCount(PtzConfigurationToken)),
                new XElement(Tt + "NodeToken", PtzNodeToken),
                new XElement(Tt + "DefaultAbsolutePantTiltPositionSpace", PanTiltPositionSpace),
                new XElement(Tt + "DefaultAbsoluteZoomPositionSpace", ZoomPositionSpace),
                new XElement(Tt + "DefaultPTZTimeout", "PT10S"));
        }

        /// <summary>
        /// The profile a PTZ request names; it must hold the PTZ configuration.
        /// </summary>
        private MediaProfile PtzProfile(XElement request)
        {
            MediaProfile profile = FindProfile(request.Element(Tptz + "ProfileToken")?.Value);
            return profile.Configurations.ContainsKey(PtzKind) ? profile : throw new DeviceFault("NoPTZProfile", "The profile holds no PTZ configuration.");
        }

        /// <summary>
        /// An absolute move must stay inside the spaces; a relative one stops at their borders.
        /// </summary>
        private void MoveTo(XElement vector, bool relative)
        {
            float? x = (float?)vector?.Element(Tt + "PanTilt")?.Attribute("x");
            float? y = (float?)vector?.Element(Tt + "PanTilt")?.Attribute("y");
            float? z = (float?)vector?.Element(Tt + "Zoom")?.Attribute("x");
            float newPan = relative ? pan + (x ?? 0) : x ?? pan;
            float newTilt = relative ? tilt + (y ?? 0) : y ?? tilt;
            float newZoom = relative ? zoom + (z ?? 0) : z ?? zoom;
            if (!relative && (Math.Abs(newPan) > 1 || Math.Abs(newTilt) > 1 || newZoom < 0 || newZoom > 1))
            {
                throw new DeviceFault("InvalidPosition", "The requested position is out of bounds.");
            }
            (pan, tilt, zoom) = (Math.Clamp(newPan, -1, 1), Math.Clamp(newTilt, -1, 1), Math.Clamp(newZoom, 0, 1));
        }

        private PtzPreset FindPreset(string token)
        {
            return presets.FirstOrDefault(p => p.Token == token) ?? throw new DeviceFault("NoToken", "The requested preset token does not exist.");
        }

        private XElement SetPreset(XElement request)
        {
            PtzProfile(request);
            string token = request.Element(Tptz + "PresetToken")?.Value;
            string name = request.Element(Tptz + "PresetName")?.Value;
            PtzPreset old = token == null ? null : FindPreset(token);
            if (old != null)
            {
                presets.Remove(old);
            }
            token ??= "Preset_" + ++presetCount;
            presets.Add(new PtzPreset(token, name ?? old?.Name ?? token, pan, tilt, zoom));
            return new XElement(Tptz + "SetPresetResponse", new XElement(Tptz + "PresetToken", token));
        }
    }
}
