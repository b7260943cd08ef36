// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The imaging service for the one video source: brightness, colour saturation, contrast and
    /// sharpness (0..100), the IR cut filter, the focus mode and a focus lens (0..1) moved
    /// absolutely or relatively, and three presets that each set the brightness and the IR cut
    /// filter. Settings set by hand leave no preset current.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Timg = "http://www.onvif.org/ver20/imaging/wsdl";

        // In schema order: the first three come before Focus and IrCutFilter, Sharpness after them.
        private static readonly string[] ImagingLevels = { "Brightness", "ColorSaturation", "Contrast", "Sharpness" };

        private readonly Dictionary<string, float> imagingLevels = ImagingLevels.ToDictionary(name => name, _ => 50f);
        private string irCutFilter = "AUTO", autoFocusMode = "AUTO";
        private float focusPosition;

        private sealed record ImagingPreset(string Token, string Type, string Name, float Brightness, string IrCutFilter);

        private static readonly ImagingPreset[] ImagingPresets =
        {
            new ImagingPreset("ImagingPreset_1", "ClearWeather", "Day", 50, "ON"),
            new ImagingPreset("ImagingPreset_2", "Night", "Night", 80, "OFF"),
            new ImagingPreset("ImagingPreset_3", "Indoor", "Indoor", 60, "AUTO"),
        };

        private ImagingPreset currentImagingPreset;

        private void AddImagingService()
        {
            AddService("imaging_service", Timg, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Timg + "GetServiceCapabilitiesResponse", new XElement(Timg + "Capabilities",
                    new XAttribute("ImageStabilization", "false"), new XAttribute("Presets", "true"), new XAttribute("AdaptablePreset", "false"))),
                ["GetImagingSettings"] = request =>
                {
                    ImagingSource(request);
                    return new XElement(Timg + "GetImagingSettingsResponse", new XElement(Timg + "ImagingSettings",
                        ImagingLevels.Take(3).Select(name => new XElement(Tt + name, imagingLevels[name])),
                        new XElement(Tt + "Focus", new XElement(Tt + "AutoFocusMode", autoFocusMode)),
                        new XElement(Tt + "IrCutFilter", irCutFilter),
                        new XElement(Tt + "Sharpness", imagingLevels["Sharpness"])));
                },
                ["SetImagingSettings"] = SetImagingSettings,
                ["GetOptions"] = request =>
                {
                    ImagingSource(request);
                    XElement Range(string name) => MinMax(Tt + name, 0, 100);
                    return new XElement(Timg + "GetOptionsResponse", new XElement(Timg + "ImagingOptions",
                        ImagingLevels.Take(3).Select(Range),
                        new XElement(Tt + "Focus", new XElement(Tt + "AutoFocusModes", "AUTO"), new XElement(Tt + "AutoFocusModes", "MANUAL")),
                        new[] { "ON", "OFF", "AUTO" }.Select(mode => new XElement(Tt + "IrCutFilterModes", mode)),
                        Range("Sharpness")));
                },
                ["Move"] = request =>
                {
                    ImagingSource(request);
                    XElement focus = request.Element(Timg + "Focus");
                    float? position = (float?)focus?.Element(Tt + "Absolute")?.Element(Tt + "Position");
                    float? distance = (float?)focus?.Element(Tt + "Relative")?.Element(Tt + "Distance");
                    if (position == null && distance == null)
                    {
                        throw new DeviceFault("InvalidArgVal", "Only absolute and relative focus moves are supported.");
                    }
                    // The focus lens reaches its new position at once and any Speed in the request
                    // is ignored, whereas a real camera's focus motor moves the lens over time.
                    focusPosition = Math.Clamp(position ?? focusPosition + distance.Value, 0, 1);
                    return new XElement(Timg + "MoveResponse");
                },
                ["GetMoveOptions"] = request =>
                {
                    ImagingSource(request);
                    return new XElement(Timg + "GetMoveOptionsResponse", new XElement(Timg + "MoveOptions",
                        new XElement(Tt + "Absolute", MinMax(Tt + "Position", 0, 1), MinMax(Tt + "Speed", 0, 1)),
                        new XElement(Tt + "Relative", MinMax(Tt + "Distance", -1, 1), MinMax(Tt + "Speed", 0, 1))));
                },
                ["Stop"] = request =>
                {
                    ImagingSource(request);
                    // Stop changes nothing in this stub because no focus move is ever in progress;
                    // on a real camera it halts a focus move that is still running.
                    return new XElement(Timg + "StopResponse");
                },
                ["GetPresets"] = request =>
                {
                    ImagingSource(request);
                    return new XElement(Timg + "GetPresetsResponse", ImagingPresets.Select(ImagingPresetXml));
                },
                ["GetCurrentPreset"] = request =>
                {
                    ImagingSource(request);
                    return new XElement(Timg + "GetCurrentPresetResponse", currentImagingPreset == null ? null : ImagingPresetXml(currentImagingPreset));
                },
                ["SetCurrentPreset"] = request =>
                {
                    ImagingSource(request);
                    string token = request.Element(Timg + "PresetToken")?.Value;
                    currentImagingPreset = ImagingPresets.FirstOrDefault(p => p.Token == token)
                        ?? throw new DeviceFault("InvalidArgVal", "The requested preset does not exist.", "NoImagingPreset");
                    imagingLevels["Brightness"] = currentImagingPreset.Brightness;
                    irCutFilter = currentImagingPreset.IrCutFilter;
                    return new XElement(Timg + "SetCurrentPresetResponse");
                },
                ["GetStatus"] = request =>
                {
                    ImagingSource(request);
                    // MoveStatus is always IDLE in this stub because every move finishes at once,
                    // whereas a real camera reports MOVING while its lens is still travelling.
                    return new XElement(Timg + "GetStatusResponse", new XElement(Timg + "Status",
                        new XElement(Tt + "FocusStatus20",
                            new XElement(Tt + "Position", focusPosition),
                            new XElement(Tt + "MoveStatus", "IDLE"))));
                },
            });
        }

        private static void ImagingSource(XElement request)
        {
            if (request.Element(Timg + "VideoSourceToken")?.Value != VideoSourceToken)
            {
                throw new DeviceFault("NoSource", "The requested video source does not exist.");
            }
        }

        private static XElement ImagingPresetXml(ImagingPreset preset) => new XElement(Timg + "Preset",
            new XAttribute("token", preset.Token), new XAttribute("type", preset.Type), new XElement(Timg + "Name", preset.Name));

        /// <summary>
        /// Takes the settings the request holds; any level outside 0..100 or an unknown mode
        /// refuses the whole request.
        /// </summary>
        private XElement SetImagingSettings(XElement request)
        {
            ImagingSource(request);
            XElement settings = request.Element(Timg + "ImagingSettings");
            var levels = ImagingLevels.Where(name => settings?.Element(Tt + name) != null).ToDictionary(name => name, name => (float)settings.Element(Tt + name));
            string filter = settings?.Element(Tt + "IrCutFilter")?.Value ?? irCutFilter;
            string focus = settings?.Element(Tt + "Focus")?.Element(Tt + "AutoFocusMode")?.Value ?? autoFocusMode;
            if (levels.Values.Any(v => v < 0 || v > 100) || filter is not ("ON" or "OFF" or "AUTO") || focus is not ("AUTO" or "MANUAL"))
            {
                throw new DeviceFault("SettingsInvalid", "The requested settings are incorrect.");
            }
            foreach (var level in levels)
            {
                imagingLevels[level.Key] = level.Value;
            }
            (irCutFilter, autoFocusMode) = (filter, focus);
            currentImagingPreset = null;
            return new XElement(Timg + "SetImagingSettingsResponse");
        }
    }
}
