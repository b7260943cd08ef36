/*
 * Client for the analytics rule engine SOAP service, built on SoapClientBase. Each operation comes
 * as a pair. One overload takes a request object and calls InvokeAsync with the SOAP action, the
 * body namespace, the operation name, the request and a factory for a response object. The other
 * builds that request from plain arguments and forwards to the first. The constructors differ only
 * in the settings passed to the base, and ResolveXmlType hands type lookups to XmlTypeFactory.
 */
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	public class RuleEnginePortClient : SoapClientBase, RuleEnginePort
	{
		/// <summary>
		/// Uses default OnvifClientSettings with no credentials.
		/// </summary>
		public RuleEnginePortClient(string endpointUri)
			: base(endpointUri, new OnvifClientSettings()) {}

		/// <summary>
		/// Wraps the user name and password in OnvifClientSettings for the base client.
		/// </summary>
		public RuleEnginePortClient(string endpointUri, string userName, string password)
			: base(endpointUri, new OnvifClientSettings(userName, password)) {}

		/// <summary>
		/// For callers that supply their own IClientSettings.
		/// </summary>
		public RuleEnginePortClient(string endpointUri, IClientSettings settings)
			: base(endpointUri, settings) {}

		/// <summary>
		/// Overrides the base hook with a namespace and local name, returning whatever
		/// XmlTypeFactory.Create builds for that pair.
		/// </summary>
		protected override XmlContract ResolveXmlType(string ns, string name)
		{
			return XmlTypeFactory.Create(ns, name);
		}

		public Task<GetSupportedRulesResponse> GetSupportedRulesAsync(GetSupportedRulesRequest request, CancellationToken cancellationToken = default)
		{
			// The action string is the service namespace, a slash and the operation name; the
			// lambda supplies a new response object each time it is called.
			return InvokeAsync<GetSupportedRulesResponse>("http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", "http://www.onvif.org/ver20/analytics/wsdl", "GetSupportedRules", request, () => new GetSupportedRulesResponse(), cancellationToken);
		}

		/// <summary>
		/// Wraps the token in a GetSupportedRulesRequest and forwards the cancellation token
		/// unchanged.
		/// </summary>
		public Task<GetSupportedRulesResponse> GetSupportedRulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
		{
			return GetSupportedRulesAsync(new GetSupportedRulesRequest(ConfigurationToken), cancellationToken);
		}

		public Task<CreateRulesResponse> CreateRulesAsync(CreateRulesRequest request, CancellationToken cancellationToken = default)
		{
			return InvokeAsync<CreateRulesResponse>("http://www.onvif.org/ver20/analytics/wsdl/CreateRules", "http://www.onvif.org/ver20/analytics/wsdl", "CreateRules", request, () => new CreateRulesResponse(), cancellationToken);
		}

		public Task<CreateRulesResponse> CreateRulesAsync(string ConfigurationToken, Config[] Rule, CancellationToken cancellationToken = default)
		{
			// The Rule array passes straight into the request, so a null array yields a request
			// with no Rule elements.
			return CreateRulesAsync(new CreateRulesRequest(ConfigurationToken, Rule), cancellationToken);
		}

		public Task<DeleteRulesResponse> DeleteRulesAsync(DeleteRulesRequest request, CancellationToken cancellationToken = default)
		{
			return InvokeAsync<DeleteRulesResponse>("http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", "http://www.onvif.org/ver20/analytics/wsdl", "DeleteRules", request, () => new DeleteRulesResponse(), cancellationToken);
		}

		public Task<DeleteRulesResponse> DeleteRulesAsync(string ConfigurationToken, string[] RuleName, CancellationToken cancellationToken = default)
		{
			// Rule names pass straight into DeleteRulesRequest with no checks.
			return DeleteRulesAsync(new DeleteRulesRequest(ConfigurationToken, RuleName), cancellationToken);
		}

		public Task<GetRulesResponse> GetRulesAsync(GetRulesRequest request, CancellationToken cancellationToken = default)
		{
			return InvokeAsync<GetRulesResponse>("http://www.onvif.org/ver20/analytics/wsdl/GetRules", "http://www.onvif.org/ver20/analytics/wsdl", "GetRules", request, () => new GetRulesResponse(), cancellationToken);
		}

		public Task<GetRulesResponse> GetRulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default)
		{
			return GetRulesAsync(new GetRulesRequest(ConfigurationToken), cancellationToken);
		}

		public Task<GetRuleOptionsResponse> GetRuleOptionsAsync(GetRuleOptionsRequest request, CancellationToken cancellationToken = default)
		{
			return InvokeAsync<GetRuleOptionsResponse>("http://www.onvif.org/ver20/analytics/wsdl/GetRuleOptions", "http://www.onvif.org/ver20/analytics/wsdl", "GetRuleOptions", request, () => new GetRuleOptionsResponse(), cancellationToken);
		}

		/// <summary>
		/// Argument order, rule type then token, follows the GetRuleOptionsRequest constructor.
		/// </summary>
		public Task<GetRuleOptionsResponse> GetRuleOptionsAsync(System.Xml.XmlQualifiedName RuleType, string ConfigurationToken, CancellationToken cancellationToken = default)
		{
			return GetRuleOptionsAsync(new GetRuleOptionsRequest(RuleType, ConfigurationToken), cancellationToken);
		}

		public Task<ModifyRulesResponse> ModifyRulesAsync(ModifyRulesRequest request, CancellationToken cancellationToken = default)
		{
			return InvokeAsync<ModifyRulesResponse>("http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", "http://www.onvif.org/ver20/analytics/wsdl", "ModifyRules", request, () => new ModifyRulesResponse(), cancellationToken);
		}

		/// <summary>
		/// Same arguments as CreateRulesAsync, but the request goes out under the ModifyRules
		/// action.
		/// </summary>
		public Task<ModifyRulesResponse> ModifyRulesAsync(string ConfigurationToken, Config[] Rule, CancellationToken cancellationToken = default)
		{
			return ModifyRulesAsync(new ModifyRulesRequest(ConfigurationToken, Rule), cancellationToken);
		}
	}
}
