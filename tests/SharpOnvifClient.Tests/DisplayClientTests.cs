/*
 * Adds a pane to the display service's video output and places it beside the output's existing
 * first pane with SetLayout. The layout and the pane configuration are then read back through
 * DisplayPortClient.
 */
using System.Threading.Tasks;
using SharpOnvifClient.Display;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The display job through DisplayPortClient against the stand-in device.
    /// </summary>
    public class DisplayClientTests : IClassFixture<DeviceFixture>
    {
        private const string Output = "VideoOutput_1";

        private readonly DisplayPortClient display;

        public DisplayClientTests(DeviceFixture fixture) =>
            display = new DisplayPortClient(fixture.Device.BaseUri + "onvif/display_service", DeviceFixture.User, DeviceFixture.Password);

        /// <summary>
        /// Builds a full-height area between left and right in the display's -1 to 1 coordinates;
        /// each edge needs its Specified flag to be serialized. For example, Area(-1, 0) is the
        /// left half and Area(0, 1) the right half.
        /// </summary>
        private static Rectangle Area(float left, float right) => new Rectangle
        {
            left = left, leftSpecified = true, right = right, rightSpecified = true, top = 1, topSpecified = true, bottom = -1, bottomSpecified = true,
        };

        [Fact]
        public async Task NewPaneIsPlacedInTheLayoutAndRead()
        {
            // Takes the first pane already on the output, so the output must have at least one.
            string first = (await display.GetPaneConfigurationsAsync(Output, null)).PaneConfiguration[0].Token;
            // The PaneToken the device returns is used from here on rather than the token
            // requested.
            string pane = (await display.CreatePaneConfigurationAsync(Output, new PaneConfiguration { PaneName = "Door", Token = "Door" }, null)).PaneToken;

            var layout = new Layout { PaneLayout = new[] { new PaneLayout { Pane = first, Area = Area(-1, 0) }, new PaneLayout { Pane = pane, Area = Area(0, 1) } } };
            await display.SetLayoutAsync(Output, layout, null);

            PaneLayout placed = Assert.Single((await display.GetLayoutAsync(Output, null)).Layout.PaneLayout, p => p.Pane == pane);
            Assert.Equal(0f, placed.Area.left);
            Assert.Equal("Door", (await display.GetPaneConfigurationAsync(Output, pane, null)).PaneConfiguration.PaneName);
        }
    }
}
