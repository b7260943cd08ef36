// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The thermal service for the one video source: its colour palette, polarity and NUC table
    /// chosen from the options, and its radiometry parameters.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tth = "http://www.onvif.org/ver10/thermal/wsdl";

        private sealed record ColorPalette(string Token, string Type, string Name);

        private sealed record NucTable(string Token, string Name, float Low, float High);

        private static readonly ColorPalette[] ColorPalettes =
        {
            new ColorPalette("Palette_1", "Grayscale", "Gray"),
            new ColorPalette("Palette_2", "Iron", "Iron"),
        };

        private static readonly NucTable[] NucTables =
        {
            new NucTable("NUC_1", "Low range", -20, 150),
            new NucTable("NUC_2", "High range", 100, 650),
        };

        private sealed class ThermalSettings
        {
            public string Palette = "Palette_1", Polarity = "WhiteHot", NucTable;
            public float ReflectedAmbientTemperature = 293.15f, Emissivity = 0.95f, DistanceToObject = 10;
        }

        private readonly ThermalSettings thermal = new ThermalSettings();

        private void AddThermalService()
        {
            AddService("thermal_service", Tth, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetConfigurations"] = _ => new XElement(Tth + "GetConfigurationsResponse",
                    new XElement(Tth + "Configurations", new XAttribute("token", VideoSourceToken), ThermalConfigurationXml())),
                ["GetConfiguration"] = request =>
                {
                    ThermalSource(request);
                    return new XElement(Tth + "GetConfigurationResponse", ThermalConfigurationXml());
                },
                ["SetConfiguration"] = SetThermalConfiguration,
                ["GetConfigurationOptions"] = request =>
                {
                    ThermalSource(request);
                    return new XElement(Tth + "GetConfigurationOptionsResponse", new XElement(Tth + "ConfigurationOptions",
                        ColorPalettes.Select(ColorPaletteXml),
                        NucTables.Select(NucTableXml)));
                },
                ["GetRadiometryConfiguration"] = request =>
                {
                    ThermalSource(request);
                    return new XElement(Tth + "GetRadiometryConfigurationResponse", new XElement(Tth + "Configuration",
                        new XElement(Tth + "RadiometryGlobalParameters",
                            new XElement(Tth + "ReflectedAmbientTemperature", thermal.ReflectedAmbientTemperature),
                            new XElement(Tth + "Emissivity", thermal.Emissivity),
                            new XElement(Tth + "DistanceToObject", thermal.DistanceToObject))));
                },
                ["SetRadiometryConfiguration"] = request =>
                {
                    ThermalSource(request);
                    XElement parameters = request.Element(Tth + "Configuration")?.Element(Tth + "RadiometryGlobalParameters");
                    float emissivity = (float?)parameters?.Element(Tth + "Emissivity") ?? thermal.Emissivity;
                    if (emissivity <= 0 || emissivity > 1)
                    {
                        throw new DeviceFault("InvalidArgVal", "Emissivity lies in (0, 1].");
                    }
                    thermal.ReflectedAmbientTemperature = (float?)parameters?.Element(Tth + "ReflectedAmbientTemperature") ?? thermal.ReflectedAmbientTemperature;
                    thermal.Emissivity = emissivity;
                    thermal.DistanceToObject = (float?)parameters?.Element(Tth + "DistanceToObject") ?? thermal.DistanceToObject;
                    return new XElement(Tth + "SetRadiometryConfigurationResponse");
                },
            });
        }

        private static void ThermalSource(XElement request)
        {
            if (request.Element(Tth + "VideoSourceToken")?.Value != VideoSourceToken)
            {
                throw new DeviceFault("NoSource", "The requested video source does not exist.");
            }
        }

        private static XElement ColorPaletteXml(ColorPalette palette) => new XElement(Tth + "ColorPalette",
            new XAttribute("token", palette.Token), new XAttribute("Type", palette.Type), new XElement(Tth + "Name", palette.Name));

        private static XElement NucTableXml(NucTable table) => new XElement(Tth + "NUCTable",
            new XAttribute("token", table.Token), new XAttribute("LowTemperature", table.Low), new XAttribute("HighTemperature", table.High),
            new XElement(Tth + "Name", table.Name));

        private XElement ThermalConfigurationXml()
        {
            return new XElement(Tth + "Configuration",
                ColorPaletteXml(ColorPalettes.First(p => p.Token == thermal.Palette)),
                new XElement(Tth + "Polarity", thermal.Polarity),
                thermal.NucTable == null ? null : NucTableXml(NucTables.First(t => t.Token == thermal.NucTable)));
        }

        /// <summary>
        /// Takes the palette and NUC table by token, each one of the options, and the polarity.
        /// </summary>
        private XElement SetThermalConfiguration(XElement request)
        {
            ThermalSource(request);
            XElement configuration = request.Element(Tth + "Configuration");
            string palette = configuration?.Element(Tth + "ColorPalette")?.Attribute("token")?.Value;
            string polarity = configuration?.Element(Tth + "Polarity")?.Value;
            string table = configuration?.Element(Tth + "NUCTable")?.Attribute("token")?.Value;
            if (ColorPalettes.All(p => p.Token != palette) || polarity is not ("WhiteHot" or "BlackHot") || (table != null && NucTables.All(t => t.Token != table)))
            {
                throw new DeviceFault("InvalidArgVal", "The configuration names no palette, polarity or NUC table of the options.");
            }
            (thermal.Palette, thermal.Polarity, thermal.NucTable) = (palette, polarity, table);
            return new XElement(Tth + "SetConfigurationResponse");
        }
    }
}
