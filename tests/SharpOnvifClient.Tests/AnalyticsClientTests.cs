/*
 * Tests the rule engine and analytics engine clients, which share one analytics address. Every
 * call targets the video analytics configuration of the device's only media profile, fetched anew
 * by each test. Rules and modules are built by the Config helper with a single named parameter and
 * removed again by name. The fault test deletes its rule because the first test expects the rule
 * list to hold exactly one rule and then none.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifClient.Analytics;
using SharpOnvifClient.Media;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The analytics jobs through AnalyticsEnginePortClient and RuleEnginePortClient against the
    /// stand-in device, on the video analytics configuration of its media profile.
    /// </summary>
    public class AnalyticsClientTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// The namespace of the rule and module type names, and of the names passed to the option
        /// and metadata calls.
        /// </summary>
        private const string Tt = "http://www.onvif.org/ver10/schema";

        private readonly DeviceFixture fixture;
        private readonly RuleEnginePortClient rules;
        private readonly AnalyticsEnginePortClient modules;

        public AnalyticsClientTests(DeviceFixture fixture)
        {
            this.fixture = fixture;
            rules = new RuleEnginePortClient(fixture.Device.BaseUri + "onvif/analytics_service", DeviceFixture.User, DeviceFixture.Password);
            modules = new AnalyticsEnginePortClient(fixture.Device.BaseUri + "onvif/analytics_service", DeviceFixture.User, DeviceFixture.Password);
        }

        /// <summary>
        /// Single() fails unless the media service reports exactly one profile.
        /// </summary>
        private async Task<string> AnalyticsToken() =>
            (await new MediaClient(fixture.Device.BaseUri + "onvif/media_service", DeviceFixture.User, DeviceFixture.Password).GetProfilesAsync())
                .Profiles.Single().VideoAnalyticsConfiguration.token;

        /// <summary>
        /// Builds a configuration with one simple parameter; its type is a qualified name in the Tt
        /// namespace.
        /// </summary>
        private static Config Config(string name, string type, string parameter, string value) => new Config
        {
            Name = name,
            Type = new XmlQualifiedName(type, Tt),
            Parameters = new ItemList { SimpleItem = new[] { new ItemListSimpleItem { Name = parameter, Value = value } } },
        };

        [Fact]
        public async Task RuleIsCreatedModifiedListedAndDeleted()
        {
            string token = await AnalyticsToken();
            await rules.CreateRulesAsync(token, new[] { Config("Door", "CellMotionDetector", "MinCount", "10") });
            // Modifying under the same name replaces the parameter value, 10 becoming 20.
            await rules.ModifyRulesAsync(token, new[] { Config("Door", "CellMotionDetector", "MinCount", "20") });

            Config rule = Assert.Single((await rules.GetRulesAsync(token)).Rule);
            Assert.Equal(new XmlQualifiedName("CellMotionDetector", Tt), rule.Type);
            Assert.Equal("20", Assert.Single(rule.Parameters.SimpleItem).Value);

            await rules.DeleteRulesAsync(token, new[] { "Door" });
            // Once the last rule is deleted, the list must read as null, not as an empty array.
            Assert.Null((await rules.GetRulesAsync(token)).Rule);
        }

        [Fact]
        public async Task AnalyticsModuleIsCreatedModifiedListedAndDeleted()
        {
            string token = await AnalyticsToken();
            await modules.CreateAnalyticsModulesAsync(token, new[] { Config("Motion", "CellMotionEngine", "Sensitivity", "50") });
            await modules.ModifyAnalyticsModulesAsync(token, new[] { Config("Motion", "CellMotionEngine", "Sensitivity", "80") });

            Config module = Assert.Single((await modules.GetAnalyticsModulesAsync(token)).AnalyticsModule);
            Assert.Equal("Motion", module.Name);
            Assert.Equal("80", Assert.Single(module.Parameters.SimpleItem).Value);

            await modules.DeleteAnalyticsModulesAsync(token, new[] { "Motion" });
            Assert.Null((await modules.GetAnalyticsModulesAsync(token)).AnalyticsModule);
        }

        [Fact]
        public async Task SupportedTypesComeWithTheirParametersAndOptions()
        {
            string token = await AnalyticsToken();
            ConfigDescription rule = Assert.Single((await rules.GetSupportedRulesAsync(token)).SupportedRules.RuleDescription);
            Assert.Equal(new XmlQualifiedName("CellMotionDetector", Tt), rule.Name);
            // Every parameter must be typed as xs:int, by both its local name and its namespace.
            Assert.All(rule.Parameters.SimpleItemDescription, p => Assert.Equal(new XmlQualifiedName("int", "http://www.w3.org/2001/XMLSchema"), p.Type));

            ConfigOptions[] options = (await rules.GetRuleOptionsAsync(rule.Name, token)).RuleOptions;
            // Options must come back in the same order and with the same names as the parameter
            // descriptions.
            Assert.Equal(rule.Parameters.SimpleItemDescription.Select(p => p.Name), options.Select(o => o.Name));
            // The first option's only extension element must have the local name IntRange.
            Assert.Equal("IntRange", options[0].Any.Single().LocalName);

            ConfigDescription module = Assert.Single((await modules.GetSupportedAnalyticsModulesAsync(token)).SupportedAnalyticsModules.AnalyticsModuleDescription);
            // The options asked for by the module's name must name that same module.
            Assert.Equal(module.Name, Assert.Single((await modules.GetAnalyticsModuleOptionsAsync(module.Name, token)).Options).AnalyticsModule);
        }

        [Fact]
        public async Task SupportedMetadataIsGivenForTheSupportedModuleOnly()
        {
            Assert.True((await modules.GetServiceCapabilitiesAsync()).Capabilities.SupportedMetadata);
            ConfigDescription module = Assert.Single((await modules.GetSupportedAnalyticsModulesAsync(await AnalyticsToken())).SupportedAnalyticsModules.AnalyticsModuleDescription);

            MetadataInfo metadata = Assert.Single((await modules.GetSupportedMetadataAsync(module.Name)).AnalyticsModule);
            Assert.Equal(module.Name, metadata.Type);
            Assert.NotNull(metadata.SampleFrame);

            // A type the device does not support faults with the InvalidModule subcode.
            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => modules.GetSupportedMetadataAsync(new XmlQualifiedName("LineDetector", Tt)));
            Assert.Equal("InvalidModule", fault.Subcode.Name);
        }

        [Fact]
        public async Task TakenMissingOrUnsupportedNamesFault()
        {
            string token = await AnalyticsToken();
            await rules.CreateRulesAsync(token, new[] { Config("Gate", "CellMotionDetector", "MinCount", "5") });

            // The call is already started when it is passed in; the lambda hands that task to
            // ThrowsAsync, and the fault's subcode local name is returned.
            async Task<string> Subcode(Task call) => (await Assert.ThrowsAsync<OnvifFaultException>(() => call)).Subcode.Name;
            // Trace: Gate already exists, Fence is neither a rule nor a module, and LineDetector
            // is not a supported module type.
            Assert.Equal("RuleAlreadyExistent", await Subcode(rules.CreateRulesAsync(token, new[] { Config("Gate", "CellMotionDetector", "MinCount", "5") })));
            Assert.Equal("RuleNotExistent", await Subcode(rules.ModifyRulesAsync(token, new[] { Config("Fence", "CellMotionDetector", "MinCount", "5") })));
            Assert.Equal("NameNotExistent", await Subcode(modules.DeleteAnalyticsModulesAsync(token, new[] { "Fence" })));
            Assert.Equal("InvalidModule", await Subcode(modules.CreateAnalyticsModulesAsync(token, new[] { Config("Fence", "LineDetector", "Sensitivity", "5") })));
            // Removes Gate so that the rule list is empty again for the other tests, which share
            // the device.
            await rules.DeleteRulesAsync(token, new[] { "Gate" });
        }
    }
}
