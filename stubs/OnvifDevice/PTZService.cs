// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The PTZ service: one node in the generic spaces (pan and tilt -1..1, zoom 0..1), its one
    /// configuration (the one the configured profiles hold), moves, status, presets, a home
    /// position, preset tours and a wiper and an IR lamp as its auxiliary commands. A geo move
    /// turns the head as if pan spanned the longitudes and tilt the latitudes (pan = lon / 180,
    /// tilt = lat / 90).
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
        private (float Pan, float Tilt, float Zoom) home;
        private readonly EntityStore presetTours = new EntityStore(Tptz, "PresetTour", null);

        // The configuration as the last SetConfiguration sent it; its UseCount follows the profiles.
        private XElement ptzConfiguration = new XElement(Tt + "PTZConfiguration", new XAttribute("token", PtzConfigurationToken),
            new XElement(Tt + "Name", "MainPTZ"),
            new XElement(Tt + "UseCount", 0),
            new XElement(Tt + "NodeToken", PtzNodeToken),
            new XElement(Tt + "DefaultAbsolutePantTiltPositionSpace", PanTiltPositionSpace),
            new XElement(Tt + "DefaultAbsoluteZoomPositionSpace", ZoomPositionSpace),
            new XElement(Tt + "DefaultPTZTimeout", "PT10S"));

        private void AddPtzService()
        {
            AddService("ptz_service", Tptz, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tptz + "GetServiceCapabilitiesResponse", new XElement(Tptz + "Capabilities",
                    new XAttribute("EFlip", "false"), new XAttribute("Reverse", "false"), new XAttribute("GetCompatibleConfigurations", "true"),
                    new XAttribute("MoveStatus", "true"), new XAttribute("StatusPosition", "true"),
                    new XAttribute("MoveAndTrack", "PresetToken GeoLocation PTZVector ObjectID"))),
                ["GetNodes"] = _ => new XElement(Tptz + "GetNodesResponse", PtzNodeXml()),
                ["GetNode"] = request => request.Element(Tptz + "NodeToken")?.Value == PtzNodeToken
                    ? new XElement(Tptz + "GetNodeResponse", PtzNodeXml())
                    : throw new DeviceFault("InvalidArgVal", "The requested node does not exist.", "NoEntity"),
                ["GetConfigurations"] = _ => new XElement(Tptz + "GetConfigurationsResponse", PtzConfigurationXml(Tptz + "PTZConfiguration")),
                ["GetConfiguration"] = request =>
                {
                    CheckPtzConfiguration(request.Element(Tptz + "PTZConfigurationToken")?.Value);
                    return new XElement(Tptz + "GetConfigurationResponse", PtzConfigurationXml(Tptz + "PTZConfiguration"));
                },
                ["SetConfiguration"] = request =>
                {
                    XElement configuration = request.Element(Tptz + "PTZConfiguration");
                    CheckPtzConfiguration((string)configuration?.Attribute("token"));
                    if (configuration.Element(Tt + "NodeToken")?.Value != PtzNodeToken)
                    {
                        throw new DeviceFault("InvalidArgVal", "The configuration names no node of the device.", "ConfigModify");
                    }
                    ptzConfiguration = new XElement(configuration) { Name = Tt + "PTZConfiguration" };
                    return new XElement(Tptz + "SetConfigurationResponse");
                },
                ["GetConfigurationOptions"] = request =>
                {
                    CheckPtzConfiguration(request.Element(Tptz + "ConfigurationToken")?.Value);
                    return new XElement(Tptz + "GetConfigurationOptionsResponse", new XElement(Tptz + "PTZConfigurationOptions",
                        PtzSpaces(Tt + "Spaces"),
                        MinMax(Tt + "PTZTimeout", "PT1S", "PT60S")));
                },
                ["GetCompatibleConfigurations"] = request =>
                {
                    FindProfile(request.Element(Tptz + "ProfileToken")?.Value);
                    return new XElement(Tptz + "GetCompatibleConfigurationsResponse", PtzConfigurationXml(Tptz + "PTZConfiguration"));
                },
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
                    // ContinuousMove only marks the axes named in Velocity as MOVING and never
                    // changes the position, and it ignores the velocity values and any Timeout. A
                    // real ONVIF device keeps turning at that velocity until Stop or the timeout
                    // ends the move.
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
                    GoToPreset(request.Element(Tptz + "PresetToken")?.Value);
                    return new XElement(Tptz + "GotoPresetResponse");
                },
                ["RemovePreset"] = request =>
                {
                    PtzProfile(request);
                    presets.Remove(FindPreset(request.Element(Tptz + "PresetToken")?.Value));
                    return new XElement(Tptz + "RemovePresetResponse");
                },
                ["SetHomePosition"] = request =>
                {
                    PtzProfile(request);
                    home = (pan, tilt, zoom);
                    return new XElement(Tptz + "SetHomePositionResponse");
                },
                ["GotoHomePosition"] = request =>
                {
                    PtzProfile(request);
                    (pan, tilt, zoom) = home;
                    return new XElement(Tptz + "GotoHomePositionResponse");
                },
                ["GeoMove"] = request =>
                {
                    PtzProfile(request);
                    GeoMoveTo(request.Element(Tptz + "Target"));
                    return new XElement(Tptz + "GeoMoveResponse");
                },
                ["MoveAndStartTracking"] = request =>
                {
                    PtzProfile(request);
                    if (request.Element(Tptz + "PresetToken") is XElement preset)
                    {
                        GoToPreset(preset.Value);
                    }
                    else if (request.Element(Tptz + "GeoLocation") is XElement location)
                    {
                        GeoMoveTo(location);
                    }
                    else
                    {
                        MoveTo(request.Element(Tptz + "TargetPosition"), false);
                    }
                    return new XElement(Tptz + "MoveAndStartTrackingResponse");
                },
                ["SendAuxiliaryCommand"] = request =>
                {
                    PtzProfile(request);
                    string command = request.Element(Tptz + "AuxiliaryData")?.Value;
                    // An accepted auxiliary command is only echoed back and changes nothing in the
                    // stub. On a real device the wiper or IR lamp would act.
                    return AuxiliaryCommands.Contains(command)
                        ? new XElement(Tptz + "SendAuxiliaryCommandResponse", new XElement(Tptz + "AuxiliaryResponse", command))
                        : throw new DeviceFault("InvalidArgVal", "The node has no such auxiliary command.", "AuxiliaryDataNotSupported");
                },
                ["GetPresetTours"] = request =>
                {
                    PtzProfile(request);
                    return new XElement(Tptz + "GetPresetToursResponse", presetTours.All.Select(t => t.Entity));
                },
                ["GetPresetTour"] = request =>
                {
                    PtzProfile(request);
                    return new XElement(Tptz + "GetPresetTourResponse", FindPresetTour(request.Element(Tptz + "PresetTourToken")?.Value).Entity);
                },
                ["GetPresetTourOptions"] = GetPresetTourOptions,
                ["CreatePresetTour"] = request =>
                {
                    PtzProfile(request);
                    XElement tour = new XElement(Tptz + "PresetTour",
                        new XElement(Tt + "Status", new XElement(Tt + "State", "Idle")),
                        new XElement(Tt + "AutoStart", "false"),
                        new XElement(Tt + "StartingCondition"));
                    // Nothing here checks the node's MaximumNumberOfPresetTours of 4, so tours can
                    // be created past that count.
                    return new XElement(Tptz + "CreatePresetTourResponse", new XElement(Tptz + "PresetTourToken", presetTours.Put(null, new XElement(Tptz + "CreatePresetTour", tour), null)));
                },
                ["ModifyPresetTour"] = request =>
                {
                    PtzProfile(request);
                    presetTours.Put(FindPresetTour((string)request.Element(Tptz + "PresetTour")?.Attribute("token")).Token, request, null);
                    return new XElement(Tptz + "ModifyPresetTourResponse");
                },
                ["OperatePresetTour"] = OperatePresetTour,
                ["RemovePresetTour"] = request =>
                {
                    PtzProfile(request);
                    presetTours.Remove(FindPresetTour(request.Element(Tptz + "PresetTourToken")?.Value).Token);
                    return new XElement(Tptz + "RemovePresetTourResponse");
                },
            });
        }

        /// <summary>
        /// The node: its spaces, presets, a home position that may be moved, geo moves, the wiper
        /// and IR lamp commands and preset tours that start, stop and pause.
        /// </summary>
        private static XElement PtzNodeXml()
        {
            return new XElement(Tptz + "PTZNode", new XAttribute("token", PtzNodeToken), new XAttribute("FixedHomePosition", "false"), new XAttribute("GeoMove", "true"),
                new XElement(Tt + "Name", "StandInHead"),
                PtzSpaces(Tt + "SupportedPTZSpaces"),
                new XElement(Tt + "MaximumNumberOfPresets", 16),
                new XElement(Tt + "HomeSupported", "true"),
                AuxiliaryCommands.Select(command => new XElement(Tt + "AuxiliaryCommands", command)),
                new XElement(Tt + "Extension", new XElement(Tt + "SupportedPresetTour",
                    new XElement(Tt + "MaximumNumberOfPresetTours", 4),
                    new[] { "Start", "Stop", "Pause" }.Select(operation => new XElement(Tt + "PTZPresetTourOperation", operation)))));
        }

        private static XElement PtzSpaces(XName name)
        {
            return new XElement(name,
                Space("AbsolutePanTiltPositionSpace", "PanTiltSpaces/PositionGenericSpace", -1, 1, true),
                Space("AbsoluteZoomPositionSpace", "ZoomSpaces/PositionGenericSpace", 0, 1),
                Space("RelativePanTiltTranslationSpace", "PanTiltSpaces/TranslationGenericSpace", -1, 1, true),
                Space("RelativeZoomTranslationSpace", "ZoomSpaces/TranslationGenericSpace", -1, 1),
                Space("ContinuousPanTiltVelocitySpace", "PanTiltSpaces/VelocityGenericSpace", -1, 1, true),
                Space("ContinuousZoomVelocitySpace", "ZoomSpaces/VelocityGenericSpace", -1, 1),
                Space("PanTiltSpeedSpace", "PanTiltSpaces/GenericSpeedSpace", 0, 1),
                Space("ZoomSpeedSpace", "ZoomSpaces/ZoomGenericSpeedSpace", 0, 1));
        }

        private static XElement Space(string name, string space, float min, float max, bool panTilt = false)
        {
            return new XElement(Tt + name,
                new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/" + space),
                MinMax(Tt + "XRange", min, max),
                panTilt ? MinMax(Tt + "YRange", min, max) : null);
        }

        /// <summary>
        /// A range of the schema (FloatRange, IntRange, DurationRange): its Min and Max.
        /// </summary>
        private static XElement MinMax(XName name, object min, object max)
        {
            return new XElement(name, new XElement(Tt + "Min", min), new XElement(Tt + "Max", max));
        }

        private static XElement PtzVector(XName name, float pan, float tilt, float zoom)
        {
            return new XElement(name,
                new XElement(Tt + "PanTilt", new XAttribute("x", pan), new XAttribute("y", tilt), new XAttribute("space", PanTiltPositionSpace)),
                new XElement(Tt + "Zoom", new XAttribute("x", zoom), new XAttribute("space", ZoomPositionSpace)));
        }

        private XElement PtzConfigurationXml(XName name)
        {
            var xml = new XElement(ptzConfiguration) { Name = name };
            xml.SetElementValue(Tt + "UseCount", UseCount(PtzConfigurationToken));
            return xml;
        }

        private static void CheckPtzConfiguration(string token)
        {
            if (token != PtzConfigurationToken)
            {
                throw new DeviceFault("InvalidArgVal", "The requested configuration does not exist.", "NoConfig");
            }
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

        private void GoToPreset(string token)
        {
            PtzPreset preset = FindPreset(token);
            (pan, tilt, zoom) = (preset.Pan, preset.Tilt, preset.Zoom);
        }

        private void GeoMoveTo(XElement location)
        {
            double? lon = (double?)location?.Attribute("lon"), lat = (double?)location?.Attribute("lat");
            if (lon == null || lat == null)
            {
                throw new DeviceFault("InvalidArgVal", "The geo location has no longitude or latitude.");
            }
            // The geo target becomes pan and tilt by a fixed scaling of longitude and latitude,
            // and the altitude, the device's own location and its heading are never consulted. A
            // real geo move aims the head at the target from where the camera stands. For example,
            // lon 90 and lat -45 give pan 0.5 and tilt -0.5.
            MoveTo(PtzVector(Tt + "Target", (float)(lon / 180), (float)(lat / 90), zoom), false);
        }

        private StoredEntity FindPresetTour(string token)
        {
            return presetTours.Lookup(token) ?? throw new DeviceFault("InvalidArgVal", "The requested preset tour token does not exist.", "NoToken");
        }

        /// <summary>
        /// Start, Stop and Pause set the tour's state to Touring, Idle and Paused.
        /// </summary>
        private XElement OperatePresetTour(XElement request)
        {
            PtzProfile(request);
            XElement tour = FindPresetTour(request.Element(Tptz + "PresetTourToken")?.Value).Entity;
            string state = request.Element(Tptz + "Operation")?.Value switch
            {
                "Start" => "Touring",
                "Stop" => "Idle",
                "Pause" => "Paused",
                _ => throw new DeviceFault("InvalidArgVal", "The tour operation is not supported.", "ActivationFailed"),
            };
            // Operating a tour only rewrites its Status state. The head never visits the tour
            // spots, and a Touring tour stays Touring until another operation changes it.
            var status = new XElement(Tt + "Status", new XElement(Tt + "State", state));
            tour.Element(Tt + "Status")?.Remove();
            if (tour.Element(Tt + "Name") is XElement name)
            {
                name.AddAfterSelf(status);
            }
            else
            {
                tour.AddFirst(status);
            }
            return new XElement(Tptz + "OperatePresetTourResponse");
        }

        private XElement GetPresetTourOptions(XElement request)
        {
            PtzProfile(request);
            string token = request.Element(Tptz + "PresetTourToken")?.Value;
            if (token != null)
            {
                FindPresetTour(token);
            }
            return new XElement(Tptz + "GetPresetTourOptionsResponse", new XElement(Tptz + "Options",
                new XElement(Tt + "AutoStart", "true"),
                new XElement(Tt + "StartingCondition",
                    MinMax(Tt + "RecurringTime", 1, 10),
                    MinMax(Tt + "RecurringDuration", "PT10S", "PT1H"),
                    new XElement(Tt + "Direction", "Forward"),
                    new XElement(Tt + "Direction", "Backward")),
                new XElement(Tt + "TourSpot",
                    new XElement(Tt + "PresetDetail",
                        presets.Select(p => new XElement(Tt + "PresetToken", p.Token)),
                        new XElement(Tt + "Home", "true"),
                        Space("PanTiltPositionSpace", "PanTiltSpaces/PositionGenericSpace", -1, 1, true),
                        Space("ZoomPositionSpace", "ZoomSpaces/PositionGenericSpace", 0, 1)),
                    MinMax(Tt + "StayTime", "PT1S", "PT10M"))));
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
            // Nothing here checks the node's MaximumNumberOfPresets of 16, so presets keep being
            // added past that count. The new preset records the position as it stands at the time
            // of the call.
            presets.Add(new PtzPreset(token, name ?? old?.Name ?? token, pan, tilt, zoom));
            return new XElement(Tptz + "SetPresetResponse", new XElement(Tptz + "PresetToken", token));
        }
    }
}
