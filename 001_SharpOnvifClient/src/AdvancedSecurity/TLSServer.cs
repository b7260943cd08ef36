/*
 * Declares the TLS server operations as tasks. They cover server certificate assignments, enabled
 * TLS versions, client authentication and CN mapping flags, and certification path validation
 * policy assignments. Each operation has a request-contract form and a loose-parameter form, and
 * both return the same response type with an optional cancellation token.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The TLS server operations of the advanced security service: every operation of TLSServerClient, in its two forms.
    /// </summary>
    public interface TLSServer
    {
        Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(AddServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The certificate to assign is given by its certification path ID.
        /// </summary>
        Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(RemoveServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Removing an assignment takes the same ID that was used to add it.
        /// </summary>
        Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(ReplaceServerCertificateAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the old ID first and the new ID second. Both are strings, so swapping them
        /// compiles without error.
        /// </summary>
        Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(string OldCertificationPathID, string NewCertificationPathID, CancellationToken cancellationToken = default);
        Task<SetEnabledTLSVersionsResponse> SetEnabledTLSVersionsAsync(SetEnabledTLSVersionsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The versions are passed as an array of strings, not as an enum.
        /// </summary>
        Task<SetEnabledTLSVersionsResponse> SetEnabledTLSVersionsAsync(string[] Versions, CancellationToken cancellationToken = default);
        Task<GetEnabledTLSVersionsResponse> GetEnabledTLSVersionsAsync(GetEnabledTLSVersionsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reading the enabled versions takes no input.
        /// </summary>
        Task<GetEnabledTLSVersionsResponse> GetEnabledTLSVersionsAsync(CancellationToken cancellationToken = default);
        Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync(GetAssignedServerCertificatesRequest request, CancellationToken cancellationToken = default);
        Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync(CancellationToken cancellationToken = default);
        Task<SetClientAuthenticationRequiredResponse> SetClientAuthenticationRequiredAsync(SetClientAuthenticationRequiredRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single bool turns the client authentication requirement on or off.
        /// </summary>
        Task<SetClientAuthenticationRequiredResponse> SetClientAuthenticationRequiredAsync(bool clientAuthenticationRequired, CancellationToken cancellationToken = default);
        Task<GetClientAuthenticationRequiredResponse> GetClientAuthenticationRequiredAsync(GetClientAuthenticationRequiredRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns the value that SetClientAuthenticationRequiredAsync sets.
        /// </summary>
        Task<GetClientAuthenticationRequiredResponse> GetClientAuthenticationRequiredAsync(CancellationToken cancellationToken = default);
        Task<SetCnMapsToUserResponse> SetCnMapsToUserAsync(SetCnMapsToUserRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A single bool sets the CN mapping flag, in the same way as the client authentication
        /// setter.
        /// </summary>
        Task<SetCnMapsToUserResponse> SetCnMapsToUserAsync(bool cnMapsToUser, CancellationToken cancellationToken = default);
        Task<GetCnMapsToUserResponse> GetCnMapsToUserAsync(GetCnMapsToUserRequest request, CancellationToken cancellationToken = default);
        Task<GetCnMapsToUserResponse> GetCnMapsToUserAsync(CancellationToken cancellationToken = default);
        Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(AddCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// A policy is assigned by its validation policy ID.
        /// </summary>
        Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default);
        Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(RemoveCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The remove call takes the same ID that was used to add the policy.
        /// </summary>
        Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID, CancellationToken cancellationToken = default);
        Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(ReplaceCertPathValidationPolicyAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the old policy ID before the new one, in the same order as
        /// ReplaceServerCertificateAssignmentAsync.
        /// </summary>
        Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID, CancellationToken cancellationToken = default);
        Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync(GetAssignedCertPathValidationPoliciesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Listing assigned policies takes no input.
        /// </summary>
        Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync(CancellationToken cancellationToken = default);
    }
}
