// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The thermal service for the one video source: its configuration, whose colour palette,
    /// polarity and NUC table come from the options, and its radiometry parameters within theirs,
    /// each kept as the last Set sent it.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tth = "http://www.onvif.org/ver10/thermal/wsdl";

        private sealed record ColorPalette(string Token, string Type, string Name);

        private sealed record NucTable(string Token, string Name, float Low, float High);

        /// <summary>
        /// The palettes and NUC tables are fixed here, while a real thermal device lists in
        /// GetConfigurationOptions whatever its own sensor supports.
        /// </summary>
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

        // The radiometry parameters and their ranges, in kelvin, metres and fractions of one.
        private static readonly (string Name, float Min, float Max)[] RadiometryRanges =
        {
            ("ReflectedAmbientTemperature", 223.15f, 373.15f),
            ("Emissivity", 0.01f, 1),
            ("DistanceToObject", 0, 10000),
            ("RelativeHumidity", 0, 1),
            ("AtmosphericTemperature", 223.15f, 373.15f),
            ("AtmosphericTransmittance", 0, 1),
            ("ExtOpticsTemperature", 223.15f, 373.15f),
            ("ExtOpticsTransmittance", 0, 1),
        };

        private XElement thermalConfiguration = new XElement(Tth + "Configuration", ColorPaletteXml(ColorPalettes[0]), new XElement(Tth + "Polarity", "WhiteHot"));

        private XElement radiometryConfiguration = new XElement(Tth + "Configuration", new XElement(Tth + "RadiometryGlobalParameters",
            new XElement(Tth + "ReflectedAmbientTemperature", 293.15f),
            new XElement(Tth + "Emissivity", 0.95f),
            new XElement(Tth + "DistanceToObject", 10)));

        private void AddThermalService()
        {
            AddService("thermal_service", Tth, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tth + "GetServiceCapabilitiesResponse",
                    new XElement(Tth + "Capabilities", new XAttribute("Radiometry", "true"))),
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
                        NucTables.Select(NucTableXml),
                        new XElement(Tth + "CoolerOptions", new XElement(Tth + "Enabled", "true"))));
                },
                ["GetRadiometryConfigurationOptions"] = request =>
                {
                    ThermalSource(request);
                    return new XElement(Tth + "GetRadiometryConfigurationOptionsResponse", new XElement(Tth + "ConfigurationOptions",
                        new XElement(Tth + "RadiometryGlobalParameterOptions", RadiometryRanges.Select(r => MinMax(Tth + r.Name, r.Min, r.Max)))));
                },
                ["GetRadiometryConfiguration"] = request =>
                {
                    ThermalSource(request);
                    return new XElement(Tth + "GetRadiometryConfigurationResponse", new XElement(radiometryConfiguration));
                },
                ["SetRadiometryConfiguration"] = request =>
                {
                    ThermalSource(request);
                    XElement configuration = request.Element(Tth + "Configuration") ?? throw new DeviceFault("InvalidArgVal", "The request holds no configuration.");
                    XElement parameters = configuration.Element(Tth + "RadiometryGlobalParameters");
                    if (parameters != null && RadiometryRanges.Any(r => parameters.Element(Tth + r.Name) is XElement e && ((float)e < r.Min || (float)e > r.Max)))
                    {
                        throw new DeviceFault("InvalidArgVal", "A radiometry parameter lies outside its options.");
                    }
                    radiometryConfiguration = new XElement(configuration);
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

        private XElement ThermalConfigurationXml() => new XElement(thermalConfiguration);

        /// <summary>
        /// Takes the configuration whose palette and NUC table tokens name ones of the options and
        /// whose polarity is one of the two.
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
            thermalConfiguration = new XElement(configuration);
            return new XElement(Tth + "SetConfigurationResponse");
        }
    }
}
