/*
 * Declares the asynchronous rule engine operations, each as two overloads with the same response
 * task. One overload takes a request object, and the other takes separate arguments in its place.
 * Every method also accepts an optional CancellationToken that defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Analytics
{
	/// <summary>
	/// The rule engine port: every operation of RuleEnginePortClient, in its two forms.
	/// </summary>
	public interface RuleEnginePort
	{
		Task<GetSupportedRulesResponse> GetSupportedRulesAsync(GetSupportedRulesRequest request, CancellationToken cancellationToken = default);
		Task<GetSupportedRulesResponse> GetSupportedRulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<CreateRulesResponse> CreateRulesAsync(CreateRulesRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// Create and modify take Config arrays, so several rules travel in one call, while delete
		/// names the rules by string.
		/// </summary>
		Task<CreateRulesResponse> CreateRulesAsync(string ConfigurationToken, Config[] Rule, CancellationToken cancellationToken = default);
		Task<DeleteRulesResponse> DeleteRulesAsync(DeleteRulesRequest request, CancellationToken cancellationToken = default);
		Task<DeleteRulesResponse> DeleteRulesAsync(string ConfigurationToken, string[] RuleName, CancellationToken cancellationToken = default);
		Task<GetRulesResponse> GetRulesAsync(GetRulesRequest request, CancellationToken cancellationToken = default);
		Task<GetRulesResponse> GetRulesAsync(string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<GetRuleOptionsResponse> GetRuleOptionsAsync(GetRuleOptionsRequest request, CancellationToken cancellationToken = default);
		/// <summary>
		/// RuleType is a namespace-qualified XML name, given together with the configuration token.
		/// </summary>
		Task<GetRuleOptionsResponse> GetRuleOptionsAsync(XmlQualifiedName RuleType, string ConfigurationToken, CancellationToken cancellationToken = default);
		Task<ModifyRulesResponse> ModifyRulesAsync(ModifyRulesRequest request, CancellationToken cancellationToken = default);
		Task<ModifyRulesResponse> ModifyRulesAsync(string ConfigurationToken, Config[] Rule, CancellationToken cancellationToken = default);
	}
}
