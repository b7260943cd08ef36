using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Serialization;

namespace SharpOnvifClient.AccessRules
{
	/// <summary>
	/// Access Rules Service is not designed for retrieving a recognition result of free dispersive object but for only decision-making whether access should be granted or not.
	/// </summary>
	public interface AccessRulesPort
	{
		/// <summary>
		/// Request and field overloads build the same message.
		/// </summary>
		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);

		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets state information about access profile. If no Token is specified, the command returns the state information of all configured profiles.
		/// </summary>
		Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(GetAccessProfileInfoRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// A null or empty Token array asks for every profile.
		/// </summary>
		Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Lists all profiles accessible by the device.
		/// </summary>
		Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(GetAccessProfileInfoListRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Limit and StartReference page through the list, as in the access control lists.
		/// </summary>
		Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Get access profile configurations from the device. List of configurations is specified in Token field of the command. If the Token field is not specified then all access profile configurations would be returned.
		/// </summary>
		Task<GetAccessProfilesResponse> GetAccessProfilesAsync(GetAccessProfilesRequest request, CancellationToken cancellationToken = default);

		Task<GetAccessProfilesResponse> GetAccessProfilesAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Lists all configured access profiles.
		/// </summary>
		Task<GetAccessProfileListResponse> GetAccessProfileListAsync(GetAccessProfileListRequest request, CancellationToken cancellationToken = default);

		Task<GetAccessProfileListResponse> GetAccessProfileListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an access area configuration in an access control system. If the AccessProfileToken field is included in the supplied configuration then the service shall use this token for creating an access profile. An exception is thrown if an access profile token is already in use. If AccessProfileToken is not supplied by the client then the service shall generate an access profile token. An access profile token is a read-only field of the created configuration.
		/// 
		/// The access area profile will be added to the device, and the new entity configuration parameters may be retrieved using the GetAccessProfile command.
		/// </summary>
		Task<CreateAccessProfileResponse> CreateAccessProfileAsync(CreateAccessProfileRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Leave the token empty to have the service create one; a token already in use makes the
		/// call fail.
		/// </summary>
		Task<CreateAccessProfileResponse> CreateAccessProfileAsync(AccessProfile AccessProfile, CancellationToken cancellationToken = default);

		/// <summary>
		/// Modifys the settings in an existing access profile configuration.
		/// 
		/// The ModifyAccessProfile command should replace the entire access profile configuration. If a configuration error is detected (e.g. duplicate profile names). The device will reject the entire ModifyAccessProfile command, and the service will hold the last stored valid configuration.
		/// </summary>
		Task<ModifyAccessProfileResponse> ModifyAccessProfileAsync(ModifyAccessProfileRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// If the new configuration has an error, the whole change is rejected and the last valid
		/// one stays.
		/// </summary>
		Task<ModifyAccessProfileResponse> ModifyAccessProfileAsync(AccessProfile AccessProfile, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an access profile.
		/// </summary>
		Task<SetAccessProfileResponse> SetAccessProfileAsync(SetAccessProfileRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// The client supplies the token when creating the profile.
		/// </summary>
		Task<SetAccessProfileResponse> SetAccessProfileAsync(AccessProfile AccessProfile, CancellationToken cancellationToken = default);

		/// <summary>
		/// Delete an access profile from an access control system.
		/// </summary>
		Task<DeleteAccessProfileResponse> DeleteAccessProfileAsync(DeleteAccessProfileRequest request, CancellationToken cancellationToken = default);

		Task<DeleteAccessProfileResponse> DeleteAccessProfileAsync(string Token, CancellationToken cancellationToken = default);
	}
}
