/*
 * Declares the media signing certificate assignment operations as tasks: add, remove and list.
 * Each operation has a request-contract form and a loose-parameter form, and both return the same
 * response type.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The media signing operations of the advanced security service: every operation of MediaSigningClient, in its two forms.
    /// </summary>
    public interface MediaSigning
    {
        Task<AddMediaSigningCertificateAssignmentResponse> AddMediaSigningCertificateAssignmentAsync(AddMediaSigningCertificateAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// An assignment is added by naming a certification path by its ID.
        /// </summary>
        Task<AddMediaSigningCertificateAssignmentResponse> AddMediaSigningCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<RemoveMediaSigningCertificateAssignmentResponse> RemoveMediaSigningCertificateAssignmentAsync(RemoveMediaSigningCertificateAssignmentRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Removing an assignment takes the same CertificationPathID that was used to add it.
        /// </summary>
        Task<RemoveMediaSigningCertificateAssignmentResponse> RemoveMediaSigningCertificateAssignmentAsync(string CertificationPathID, CancellationToken cancellationToken = default);
        Task<GetAssignedMediaSigningCertificatesResponse> GetAssignedMediaSigningCertificatesAsync(GetAssignedMediaSigningCertificatesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Listing assignments needs no input apart from the cancellation token.
        /// </summary>
        Task<GetAssignedMediaSigningCertificatesResponse> GetAssignedMediaSigningCertificatesAsync(CancellationToken cancellationToken = default);
    }
}
