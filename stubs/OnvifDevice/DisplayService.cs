// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The display service for the device's one video output: its pane configurations and the
    /// layout that places them on the screen.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tls = "http://www.onvif.org/ver10/display/wsdl";

        private sealed class VideoOutputDisplay
        {
            // Each pane configuration's elements (PaneName ... Token); the layout's PaneLayout elements.
            public readonly List<XElement[]> Panes = new List<XElement[]> { new[] { new XElement(Tt + "PaneName", "Full"), new XElement(Tt + "Token", "Pane_1") } };
            public XElement[] Layout = { PaneLayout("Pane_1", -1, 1, 1, -1) };
        }

        private readonly Dictionary<string, VideoOutputDisplay> displays = new Dictionary<string, VideoOutputDisplay>
        {
            ["VideoOutput_1"] = new VideoOutputDisplay(),
        };
        private int paneCount = 1;

        private void AddDisplayService()
        {
            AddService("display_service", Tls, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetLayout"] = request => new XElement(Tls + "GetLayoutResponse", new XElement(Tls + "Layout", FindDisplay(request).Layout)),
                ["SetLayout"] = request =>
                {
                    VideoOutputDisplay display = FindDisplay(request);
                    XElement[] layout = Children(request, Tls + "Layout");
                    foreach (XElement paneLayout in layout.Where(e => e.Name == Tt + "PaneLayout"))
                    {
                        FindPane(display, paneLayout.Element(Tt + "Pane")?.Value);
                    }
                    display.Layout = layout;
                    return new XElement(Tls + "SetLayoutResponse");
                },
                ["GetDisplayOptions"] = request =>
                {
                    FindDisplay(request);
                    // The display options in this stub are fixed: a single full-screen area, a
                    // fixed four-quadrant set of areas and one H.264 decoder entry, whatever the
                    // output's panes or layout. A real ONVIF display service reports the options
                    // of the actual video output.
                    return new XElement(Tls + "GetDisplayOptionsResponse",
                        new XElement(Tls + "LayoutOptions",
                            new XElement(Tt + "PaneLayoutOptions", Area(-1, 1, 1, -1)),
                            new XElement(Tt + "PaneLayoutOptions", Area(-1, 1, 0, 0), Area(0, 1, 1, 0), Area(-1, 0, 0, -1), Area(0, 0, 1, -1))),
                        new XElement(Tls + "CodingCapabilities", new XElement(Tt + "VideoDecodingCapabilities", new XElement(Tt + "H264DecOptions",
                            new XElement(Tt + "ResolutionsAvailable", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)),
                            new XElement(Tt + "SupportedH264Profiles", "Main"),
                            new XElement(Tt + "SupportedInputBitrate", new XElement(Tt + "Min", 64), new XElement(Tt + "Max", 16384)),
                            new XElement(Tt + "SupportedFrameRate", new XElement(Tt + "Min", 1), new XElement(Tt + "Max", 30))))));
                },
                ["GetPaneConfigurations"] = request => new XElement(Tls + "GetPaneConfigurationsResponse",
                    FindDisplay(request).Panes.Select(p => new XElement(Tls + "PaneConfiguration", p))),
                ["GetPaneConfiguration"] = request => new XElement(Tls + "GetPaneConfigurationResponse",
                    new XElement(Tls + "PaneConfiguration", FindPane(FindDisplay(request), request.Element(Tls + "Pane")?.Value))),
                ["SetPaneConfigurations"] = request =>
                {
                    VideoOutputDisplay display = FindDisplay(request);
                    var changes = request.Elements(Tls + "PaneConfiguration").Select(p => p.Elements().Select(e => new XElement(e)).ToArray()).ToList();
                    var indexes = changes.Select(c => display.Panes.IndexOf(FindPane(display, PaneToken(c)))).ToList();
                    for (int i = 0; i < changes.Count; i++)
                    {
                        display.Panes[indexes[i]] = changes[i];
                    }
                    return new XElement(Tls + "SetPaneConfigurationsResponse");
                },
                ["SetPaneConfiguration"] = request =>
                {
                    VideoOutputDisplay display = FindDisplay(request);
                    XElement[] pane = Children(request, Tls + "PaneConfiguration");
                    display.Panes[display.Panes.IndexOf(FindPane(display, PaneToken(pane)))] = pane;
                    return new XElement(Tls + "SetPaneConfigurationResponse");
                },
                ["CreatePaneConfiguration"] = request =>
                {
                    VideoOutputDisplay display = FindDisplay(request);
                    string token = "Pane_" + ++paneCount;
                    display.Panes.Add(Children(request, Tls + "PaneConfiguration").Where(e => e.Name != Tt + "Token").Append(new XElement(Tt + "Token", token)).ToArray());
                    return new XElement(Tls + "CreatePaneConfigurationResponse", new XElement(Tls + "PaneToken", token));
                },
                ["DeletePaneConfiguration"] = request =>
                {
                    VideoOutputDisplay display = FindDisplay(request);
                    string token = PaneToken(FindPane(display, request.Element(Tls + "PaneToken")?.Value));
                    display.Panes.RemoveAll(p => PaneToken(p) == token);
                    display.Layout = display.Layout.Where(e => e.Element(Tt + "Pane")?.Value != token).ToArray();
                    return new XElement(Tls + "DeletePaneConfigurationResponse");
                },
                ["GetServiceCapabilities"] = _ => new XElement(Tls + "GetServiceCapabilitiesResponse", new XElement(Tls + "Capabilities", new XAttribute("FixedLayout", false))),
            });
        }

        private static XElement Area(float left, float top, float right, float bottom)
        {
            return new XElement(Tt + "Area", new XAttribute("bottom", bottom), new XAttribute("top", top), new XAttribute("right", right), new XAttribute("left", left));
        }

        private static XElement PaneLayout(string pane, float left, float top, float right, float bottom)
        {
            return new XElement(Tt + "PaneLayout", new XElement(Tt + "Pane", pane), Area(left, top, right, bottom));
        }

        private VideoOutputDisplay FindDisplay(XElement request)
        {
            string token = request.Element(Tls + "VideoOutput")?.Value;
            return token != null && displays.TryGetValue(token, out VideoOutputDisplay display) ? display
                : throw new DeviceFault("NoVideoOutput", "The requested video output token does not exist.");
        }

        private static string PaneToken(XElement[] pane) => pane.FirstOrDefault(e => e.Name == Tt + "Token")?.Value;

        private static XElement[] FindPane(VideoOutputDisplay display, string token)
        {
            return display.Panes.FirstOrDefault(p => PaneToken(p) == token) ?? throw new DeviceFault("NoPane", "The requested pane token does not exist.");
        }
    }
}
