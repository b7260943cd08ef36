// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The analytics service (ver20): the analytics modules and rules of the media profile's video
    /// analytics configuration, checked against the module and rule types the device supports.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tan = "http://www.onvif.org/ver20/analytics/wsdl";
        private static readonly XNamespace Xs = "http://www.w3.org/2001/XMLSchema";

        private const string AnalyticsConfigurationToken = "VideoAnalyticsConfig_1";

        /// <summary>
        /// An integer parameter of a module or rule type and the range it takes.
        /// </summary>
        private sealed record AnalyticsParameter(string Name, int Min, int Max);

        /// <summary>
        /// Modules or rules: the element names their operations use, the types the device supports
        /// (tt: names) and the fault subcodes for a bad type, a name taken and a name missing.
        /// </summary>
        private sealed record AnalyticsKind(
            string Item, string NameItem, string TypeItem, string Options, string OptionsTypeAttribute,
            Dictionary<string, AnalyticsParameter[]> Types, string Invalid, string Exists, string Missing);

        private static readonly AnalyticsKind Modules = new AnalyticsKind("AnalyticsModule", "AnalyticsModuleName", "Type", "Options", "AnalyticsModule",
            new Dictionary<string, AnalyticsParameter[]> { ["CellMotionEngine"] = new[] { new AnalyticsParameter("Sensitivity", 0, 100) } },
            "InvalidModule", "NameAlreadyExistent", "NameNotExistent");

        private static readonly AnalyticsKind Rules = new AnalyticsKind("Rule", "RuleName", "RuleType", "RuleOptions", "RuleType",
            new Dictionary<string, AnalyticsParameter[]>
            {
                ["CellMotionDetector"] = new[] { new AnalyticsParameter("MinCount", 1, 100), new AnalyticsParameter("AlarmOnDelay", 0, 10000), new AnalyticsParameter("AlarmOffDelay", 0, 10000) },
            },
            "InvalidRule", "RuleAlreadyExistent", "RuleNotExistent");

        // Per video analytics configuration token: its modules and its rules, as tt:Config
        // content (Name, Type as tt:..., Parameters).
        private readonly Dictionary<string, Dictionary<AnalyticsKind, List<XElement>>> analytics = new Dictionary<string, Dictionary<AnalyticsKind, List<XElement>>>
        {
            [AnalyticsConfigurationToken] = new Dictionary<AnalyticsKind, List<XElement>> { [Modules] = new List<XElement>(), [Rules] = new List<XElement>() },
        };

        private void AddAnalyticsService()
        {
            AddService("analytics_service", Tan, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetSupportedAnalyticsModules"] = request => Supported(request, Modules, "SupportedAnalyticsModules", "AnalyticsModuleDescription"),
                ["GetSupportedRules"] = request => Supported(request, Rules, "SupportedRules", "RuleDescription"),
                ["GetAnalyticsModuleOptions"] = request => Options(request, Modules, "GetAnalyticsModuleOptionsResponse"),
                ["GetRuleOptions"] = request => Options(request, Rules, "GetRuleOptionsResponse"),
                ["CreateAnalyticsModules"] = request => Change(request, Modules, "CreateAnalyticsModulesResponse", create: true),
                ["ModifyAnalyticsModules"] = request => Change(request, Modules, "ModifyAnalyticsModulesResponse", create: false),
                ["CreateRules"] = request => Change(request, Rules, "CreateRulesResponse", create: true),
                ["ModifyRules"] = request => Change(request, Rules, "ModifyRulesResponse", create: false),
                ["DeleteAnalyticsModules"] = request => Delete(request, Modules, "DeleteAnalyticsModulesResponse"),
                ["DeleteRules"] = request => Delete(request, Rules, "DeleteRulesResponse"),
                ["GetAnalyticsModules"] = request => new XElement(Tan + "GetAnalyticsModulesResponse",
                    AnalyticsItems(request)[Modules].Select(m => new XElement(Tan + "AnalyticsModule", m.Attributes(), m.Elements()))),
                ["GetRules"] = request => new XElement(Tan + "GetRulesResponse",
                    AnalyticsItems(request)[Rules].Select(r => new XElement(Tan + "Rule", r.Attributes(), r.Elements()))),
                ["GetSupportedMetadata"] = GetSupportedMetadata,
                ["GetServiceCapabilities"] = _ => new XElement(Tan + "GetServiceCapabilitiesResponse", new XElement(Tan + "Capabilities",
                    new XAttribute("RuleSupport", true), new XAttribute("AnalyticsModuleSupport", true), new XAttribute("CellBasedSceneDescriptionSupported", false),
                    new XAttribute("RuleOptionsSupported", true), new XAttribute("AnalyticsModuleOptionsSupported", true), new XAttribute("SupportedMetadata", true))),
            });
        }

        private Dictionary<AnalyticsKind, List<XElement>> AnalyticsItems(XElement request)
        {
            return analytics.TryGetValue(request.Element(Tan + "ConfigurationToken")?.Value ?? string.Empty, out var items)
                ? items
                : throw new DeviceFault("NoConfig", "The requested video analytics configuration does not exist.");
        }

        /// <summary>
        /// The modules and rules of a video analytics configuration, as its engine configurations.
        /// </summary>
        private XElement[] AnalyticsEngineXml(string token)
        {
            var items = analytics[token];
            return new[]
            {
                new XElement(Tt + "AnalyticsEngineConfiguration", items[Modules].Select(m => new XElement(Tt + "AnalyticsModule", m.Attributes(), m.Elements()))),
                new XElement(Tt + "RuleEngineConfiguration", items[Rules].Select(r => new XElement(Tt + "Rule", r.Attributes(), r.Elements()))),
            };
        }

        /// <summary>
        /// Takes the modules and rules of a video analytics configuration set through media.
        /// </summary>
        private void SetAnalyticsItems(string token, XElement configuration)
        {
            List<XElement> Given(string engine, string item, AnalyticsKind kind) =>
                configuration.Element(Tt + engine)?.Elements(Tt + item).Select(e => AnalyticsItem(e, kind)).ToList() ?? new List<XElement>();
            analytics[token] = new Dictionary<AnalyticsKind, List<XElement>>
            {
                [Modules] = Given("AnalyticsEngineConfiguration", "AnalyticsModule", Modules),
                [Rules] = Given("RuleEngineConfiguration", "Rule", Rules),
            };
        }

        private XElement Supported(XElement request, AnalyticsKind kind, string name, string description)
        {
            AnalyticsItems(request);
            return new XElement(Tan + "Get" + name + "Response",
                new XElement(Tan + name, new XAttribute(XNamespace.Xmlns + "xs", Xs.NamespaceName),
                    kind.Types.Select(t => new XElement(Tt + description, new XAttribute("Name", "tt:" + t.Key),
                        new XElement(Tt + "Parameters", t.Value.Select(p =>
                            new XElement(Tt + "SimpleItemDescription", new XAttribute("Name", p.Name), new XAttribute("Type", "xs:int"))))))));
        }

        /// <summary>
        /// A sample frame of the metadata each supported module type (or the requested one) gives:
        /// a frame with its time and no objects, as the stand-in analyses no video.
        /// </summary>
        private static XElement GetSupportedMetadata(XElement request)
        {
            XElement type = request.Element(Tan + "Type");
            string wanted = type == null ? null : SupportedType(type, type.Value, Modules);
            return new XElement(Tan + "GetSupportedMetadataResponse", Modules.Types.Keys.Where(t => wanted == null || t == wanted).Select(t =>
                new XElement(Tan + "AnalyticsModule", new XAttribute("Type", "tt:" + t),
                    new XElement(Tan + "SampleFrame", new XAttribute("UtcTime", Time(DateTime.UtcNow))))));
        }

        /// <summary>
        /// The range of each parameter of the requested type, or of every supported type.
        /// </summary>
        private XElement Options(XElement request, AnalyticsKind kind, string reply)
        {
            AnalyticsItems(request);
            XElement type = request.Element(Tan + kind.TypeItem);
            string wanted = type == null ? null : SupportedType(type, type.Value, kind);
            return new XElement(Tan + reply,
                new XAttribute(XNamespace.Xmlns + "xs", Xs.NamespaceName),
                kind.Types.Where(t => wanted == null || t.Key == wanted).SelectMany(t => t.Value.Select(p =>
                    new XElement(Tan + kind.Options, new XAttribute(kind.OptionsTypeAttribute, "tt:" + t.Key), new XAttribute("Name", p.Name), new XAttribute("Type", "xs:int"),
                        new XElement(Tt + "IntRange", new XElement(Tt + "Min", p.Min), new XElement(Tt + "Max", p.Max))))));
        }

        /// <summary>
        /// The local name of a tt: type the kind supports, from a QName written in scope of the element.
        /// </summary>
        private static string SupportedType(XElement scope, string qualifiedName, AnalyticsKind kind)
        {
            string[] parts = (qualifiedName ?? string.Empty).Trim().Split(':', 2);
            XNamespace ns = parts.Length == 2 ? scope.GetNamespaceOfPrefix(parts[0]) : scope.GetDefaultNamespace();
            return ns == Tt && kind.Types.ContainsKey(parts[^1])
                ? parts[^1]
                : throw new DeviceFault(kind.Invalid, "Unsupported type: " + qualifiedName + ".");
        }

        /// <summary>
        /// Creates modules or rules under names not yet taken, or replaces ones that exist.
        /// </summary>
        private XElement Change(XElement request, AnalyticsKind kind, string reply, bool create)
        {
            List<XElement> items = AnalyticsItems(request)[kind];
            List<XElement> given = request.Elements(Tan + kind.Item).Select(e => AnalyticsItem(e, kind)).ToList();
            foreach (XElement item in given)
            {
                string name = item.Attribute("Name").Value;
                int index = items.FindIndex(i => i.Attribute("Name").Value == name);
                if (create && (index >= 0 || given.Count(g => g.Attribute("Name").Value == name) > 1))
                {
                    throw new DeviceFault(kind.Exists, "The name " + name + " is already taken.");
                }
                if (!create && index < 0)
                {
                    throw new DeviceFault(kind.Missing, "No item has the name " + name + ".");
                }
            }
            foreach (XElement item in given)
            {
                int index = items.FindIndex(i => i.Attribute("Name").Value == item.Attribute("Name").Value);
                if (index < 0)
                {
                    items.Add(item);
                }
                else
                {
                    items[index] = item;
                }
            }
            return new XElement(Tan + reply);
        }

        /// <summary>
        /// A module or rule as kept: its name, its type as tt:..., and its parameters.
        /// </summary>
        private static XElement AnalyticsItem(XElement item, AnalyticsKind kind)
        {
            return new XElement("Config",
                new XAttribute("Name", item.Attribute("Name")?.Value ?? string.Empty),
                new XAttribute("Type", "tt:" + SupportedType(item, item.Attribute("Type")?.Value, kind)),
                item.Element(Tt + "Parameters"));
        }

        private XElement Delete(XElement request, AnalyticsKind kind, string reply)
        {
            List<XElement> items = AnalyticsItems(request)[kind];
            List<string> names = request.Elements(Tan + kind.NameItem).Select(e => e.Value).ToList();
            string missing = names.FirstOrDefault(n => items.All(i => i.Attribute("Name").Value != n));
            if (missing != null)
            {
                throw new DeviceFault(kind.Missing, "No item has the name " + missing + ".");
            }
            items.RemoveAll(i => names.Contains(i.Attribute("Name").Value));
            return new XElement(Tan + reply);
        }
    }
}
