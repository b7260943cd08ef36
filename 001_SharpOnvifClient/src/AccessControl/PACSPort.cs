using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Serialization;

namespace SharpOnvifClient.AccessControl
{
	/// <summary>
	/// For an operational unit (i.e. the PACS), it is necessary to provide information about the capabilities that it supports. As these relate to the access control service as a whole, the ServiceCapabilities data structure is used. The capabilities/information reported is read-only and can not be changed via the ONVIF physical access control services.
	/// 
	/// The GetServiceCapabilities command returns the capabilities of the service. Details of the capabilities reported can be found in section 9.1.2.
	/// </summary>
	public interface PACSPort
	{
		/// <summary>
		/// Each operation comes in two overloads: one takes the request object and one takes its
		/// fields.
		/// </summary>
		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);

		Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets details/state information about an access point. If no access point token is specified then the command shall return the status about all the configured access points.
		/// </summary>
		Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// A null or empty Token array asks for every access point.
		/// </summary>
		Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Returns the state details about all access points available from the device. The command shall return all access points known to the device.
		/// </summary>
		Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Limit and StartReference page through the list; the device caps a page at the MaxLimit
		/// it reports.
		/// </summary>
		Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets all the access point configurations from the device.
		/// </summary>
		Task<GetAccessPointsResponse> GetAccessPointsAsync(GetAccessPointsRequest request, CancellationToken cancellationToken = default);

		Task<GetAccessPointsResponse> GetAccessPointsAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Lists all access points that are configured. An access point is a named entrance. Generally, this has 1 or 2 doors controlled by the PACS.
		/// </summary>
		Task<GetAccessPointListResponse> GetAccessPointListAsync(GetAccessPointListRequest request, CancellationToken cancellationToken = default);

		Task<GetAccessPointListResponse> GetAccessPointListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an access point configuration in an access control system. If the AccessPointToken field is included in the supplied configuration then the device shall use this token when creating the access point. An exception is thrown if the access point token is already in use. If no token is supplied by the client then the device shall generate the access point token. The token is a read-only field of the created configuration.
		/// 
		/// The access point configuration will be added to the device, and the new entity configuration parameters may be retrieved using the GetAccessPoint command. 
		/// </summary>
		Task<CreateAccessPointResponse> CreateAccessPointAsync(CreateAccessPointRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Leave the token empty to have the device create one; a token already in use makes the
		/// call fail.
		/// </summary>
		Task<CreateAccessPointResponse> CreateAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an access point.
		/// </summary>
		Task<SetAccessPointResponse> SetAccessPointAsync(SetAccessPointRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// The client supplies the token; devices report ClientSuppliedTokenSupported when this is
		/// allowed.
		/// </summary>
		Task<SetAccessPointResponse> SetAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default);

		/// <summary>
		/// Modify the settings in an existing access point configuration.
		/// 
		/// The ModifyAccessPoint command shall replace the entire access point in one operation, but the entity fields that do not allow modification shall remain unchanged.
		/// </summary>
		Task<ModifyAccessPointResponse> ModifyAccessPointAsync(ModifyAccessPointRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// The whole access point is replaced, but fields that cannot be changed keep their stored
		/// values.
		/// </summary>
		Task<ModifyAccessPointResponse> ModifyAccessPointAsync(AccessPoint AccessPoint, CancellationToken cancellationToken = default);

		/// <summary>
		/// Delete an access point from an access control system.
		/// </summary>
		Task<DeleteAccessPointResponse> DeleteAccessPointAsync(DeleteAccessPointRequest request, CancellationToken cancellationToken = default);

		Task<DeleteAccessPointResponse> DeleteAccessPointAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create the authentication profile of an access point.
		/// </summary>
		Task<SetAccessPointAuthenticationProfileResponse> SetAccessPointAuthenticationProfileAsync(SetAccessPointAuthenticationProfileRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Both tokens must refer to items that already exist on the device.
		/// </summary>
		Task<SetAccessPointAuthenticationProfileResponse> SetAccessPointAuthenticationProfileAsync(string Token, string AuthenticationProfileToken, CancellationToken cancellationToken = default);

		/// <summary>
		/// Delete the authentication profile of an access point.
		/// </summary>
		Task<DeleteAccessPointAuthenticationProfileResponse> DeleteAccessPointAuthenticationProfileAsync(DeleteAccessPointAuthenticationProfileRequest request, CancellationToken cancellationToken = default);

		Task<DeleteAccessPointAuthenticationProfileResponse> DeleteAccessPointAuthenticationProfileAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets an area entity of an access control system.
		/// </summary>
		Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request, CancellationToken cancellationToken = default);

		Task<GetAreaInfoResponse> GetAreaInfoAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Fetches the entire area configuration list from the device.
		/// </summary>
		Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Paged like the other list calls, with MaxLimit as the cap.
		/// </summary>
		Task<GetAreaInfoListResponse> GetAreaInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets an area entity of an access control system.
		/// </summary>
		Task<GetAreasResponse> GetAreasAsync(GetAreasRequest request, CancellationToken cancellationToken = default);

		Task<GetAreasResponse> GetAreasAsync(string[] Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Lists all the areas currently active on the device.
		/// </summary>
		Task<GetAreaListResponse> GetAreaListAsync(GetAreaListRequest request, CancellationToken cancellationToken = default);

		Task<GetAreaListResponse> GetAreaListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an area entity into an access control system. If the Area name field is empty then the service shall throw an exception. If the AreaToken field is included in the supplied configuration then the device shall use this token when creating the area. An exception is thrown if the area token is already in use. If no token is supplied by the client then the device shall generate the area token. The token is a read-only field of the created configuration.
		/// 
		/// If no areas exist when the first area is created, it will automatically become the default area.
		/// </summary>
		Task<CreateAreaResponse> CreateAreaAsync(CreateAreaRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// The Area name must not be empty. The first area created becomes the default area.
		/// </summary>
		Task<CreateAreaResponse> CreateAreaAsync(Area Area, CancellationToken cancellationToken = default);

		/// <summary>
		/// Create an area entity of an access control system.
		/// </summary>
		Task<SetAreaResponse> SetAreaAsync(SetAreaRequest request, CancellationToken cancellationToken = default);

		Task<SetAreaResponse> SetAreaAsync(Area Area, CancellationToken cancellationToken = default);

		/// <summary>
		/// Modify the settings in an existing area entity.
		/// 
		/// The ModifyArea command shall replace the entire area in one operation, but the entity fields that do not allow modification shall remain unchanged.
		/// </summary>
		Task<ModifyAreaResponse> ModifyAreaAsync(ModifyAreaRequest request, CancellationToken cancellationToken = default);

		Task<ModifyAreaResponse> ModifyAreaAsync(Area Area, CancellationToken cancellationToken = default);

		/// <summary>
		/// Delete an existing area from an access control system.
		/// 
		/// If the default area is deleted, the default area reference may become null or may refer to a new area configuration, depending on currently existing areas.
		/// </summary>
		Task<DeleteAreaResponse> DeleteAreaAsync(DeleteAreaRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Deleting the default area may leave no default or move it to another area.
		/// </summary>
		Task<DeleteAreaResponse> DeleteAreaAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Gets the details of the current operational state of the access point. The state information will be reported for physical access points even on non-physical access point configurations.
		/// </summary>
		Task<GetAccessPointStateResponse> GetAccessPointStateAsync(GetAccessPointStateRequest request, CancellationToken cancellationToken = default);

		Task<GetAccessPointStateResponse> GetAccessPointStateAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Enables an access point.
		/// </summary>
		Task<EnableAccessPointResponse> EnableAccessPointAsync(EnableAccessPointRequest request, CancellationToken cancellationToken = default);

		Task<EnableAccessPointResponse> EnableAccessPointAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Disables an access point.
		/// 
		/// When an access point is disabled, all access request commands are responded with an "Access Denied" result.
		/// </summary>
		Task<DisableAccessPointResponse> DisableAccessPointAsync(DisableAccessPointRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// While an access point is disabled, every access request to it gets Denied.
		/// </summary>
		Task<DisableAccessPointResponse> DisableAccessPointAsync(string Token, CancellationToken cancellationToken = default);

		/// <summary>
		/// Provides an access decision for an access point on events external to the device, e.g. biometric verification performed remotely or off-line, fire alarm, elevator control override. 
		/// </summary>
		Task<ExternalAuthorizationResponse> ExternalAuthorizationAsync(ExternalAuthorizationRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Decision takes Granted or Denied. Reason gives the cause sent to the device.
		/// </summary>
		Task<ExternalAuthorizationResponse> ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision, CancellationToken cancellationToken = default);

		/// <summary>
		/// Returns information about user feedback in the access control system.
		/// </summary>
		Task<FeedbackResponse> FeedbackAsync(FeedbackRequest request, CancellationToken cancellationToken = default);

		/// <summary>
		/// Any carries extra content outside the schema.
		/// </summary>
		Task<FeedbackResponse> FeedbackAsync(string AccessPointToken, string FeedbackType, string[] RecognitionType, string TextMessage, System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default);
	}
}
