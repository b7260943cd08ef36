/*
 * Declares the asynchronous operations of the analytics engine port, each as a pair of overloads
 * returning the same response task. One overload takes a ready-made request object. The other
 * takes separate arguments, such as a configuration token, in its place; for
 * GetServiceCapabilities it takes none at all. Every method accepts an optional CancellationToken
 * that defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Analytics
{
	/// <summary>
	/// The analytics engine port: every operation of AnalyticsEnginePortClient, in its two forms.
	/// </summary>
	public interface AnalyticsEnginePort
	{
		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
		Task<GetSupportedAnalyticsModulesResponse> GetSupportedAnalyticsModulesAsync(GetSupportedAnalyticsModulesRequest request, CancellationToken cancellationToken = default);
		Task<GetSupportedAnalyticsModulesResponse> GetSupportedAnalyticsModulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<GetAnalyticsModuleOptionsResponse> GetAnalyticsModuleOptionsAsync(GetAnalyticsModuleOptionsRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// Type is a namespace-qualified XML name, so the module type is identified by namespace
		/// and local name together, alongside the configuration token.
		/// </summary>
		Task<GetAnalyticsModuleOptionsResponse> GetAnalyticsModuleOptionsAsync(XmlQualifiedName Type, string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// Takes an array of Config items, so several analytics modules can be given in one call;
		/// ModifyAnalyticsModulesAsync uses the same argument shape.
		/// </summary>
		Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule, CancellationToken cancellationToken = default);
		Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// Here modules are named by string rather than given as Config, as an array of names under
		/// one configuration token.
		/// </summary>
		Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(string ConfigurationToken, string[] AnalyticsModuleName, CancellationToken cancellationToken = default);
		Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request, CancellationToken cancellationToken = default);
		Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request, CancellationToken cancellationToken = default);
		Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule, CancellationToken cancellationToken = default);
		Task<GetSupportedMetadataResponse> GetSupportedMetadataAsync(GetSupportedMetadataRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// Unlike the other calls in this port, this one takes only the qualified Type and no
		/// configuration token.
		/// </summary>
		Task<GetSupportedMetadataResponse> GetSupportedMetadataAsync(XmlQualifiedName Type, CancellationToken cancellationToken = default);
	}
}
