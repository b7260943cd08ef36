/*
 * Declares the asynchronous contract for the display service. Each operation has one overload that
 * takes the request object and one that takes that request's values as separate arguments. Every
 * method returns a task of the matching response type and takes an optional cancellation token.
 * Callers can use either overload, and nothing in the interface ties the two forms together beyond
 * the shared response type.
 */
namespace SharpOnvifClient.Display
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The display service: every operation of DisplayPortClient, in its two forms.
    /// </summary>
    public interface DisplayPort
    {
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Has no arguments besides the token, so callers do not have to build a
        /// GetServiceCapabilitiesRequest themselves.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
        Task<GetLayoutResponse> GetLayoutAsync(GetLayoutRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The flattened forms name the video output by a plain string and, in most overloads, add
        /// an XmlElement array for extension content.
        /// </summary>
        Task<GetLayoutResponse> GetLayoutAsync(string VideoOutput, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<SetLayoutResponse> SetLayoutAsync(SetLayoutRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Layout and PaneConfiguration come from the shared SharpOnvifCommon.Onvif namespace
        /// rather than the display namespace.
        /// </summary>
        Task<SetLayoutResponse> SetLayoutAsync(string VideoOutput, SharpOnvifCommon.Onvif.Layout Layout, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(GetDisplayOptionsRequest request, CancellationToken cancellationToken = default);
        Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(string VideoOutput, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(GetPaneConfigurationsRequest request, CancellationToken cancellationToken = default);
        Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(string VideoOutput, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(GetPaneConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(string VideoOutput, string Pane, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(SetPaneConfigurationsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike its neighbours, this flattened overload takes no XmlElement array, only the video
        /// output and an array of pane configurations.
        /// </summary>
        Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(string VideoOutput, SharpOnvifCommon.Onvif.PaneConfiguration[] PaneConfiguration, CancellationToken cancellationToken = default);
        Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(SetPaneConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(string VideoOutput, SharpOnvifCommon.Onvif.PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(CreatePaneConfigurationRequest request, CancellationToken cancellationToken = default);
        Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(string VideoOutput, SharpOnvifCommon.Onvif.PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
        Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(DeletePaneConfigurationRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Identifies the pane by a string named PaneToken, while the string argument of
        /// GetPaneConfigurationAsync is named Pane.
        /// </summary>
        Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(string VideoOutput, string PaneToken, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
    }
}
