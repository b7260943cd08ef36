using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Soap;
using SharpOnvifClient.DoorControl;

namespace SharpOnvifClient.DoorControl
{
    /// <summary>
    /// Every operation sends a SOAP action made from the door control namespace plus the operation
    /// name. Each request-taking method has an overload that builds the request from loose
    /// arguments.
    /// </summary>
    public class DoorControlPortClient : SoapClientBase, DoorControlPort
    {
        /// <summary>
        /// Create onvif client for DoorControlPort service without authentication
        /// </summary>
        /// <param name="endpointUri">Uri of DoorControlPort service for onvif client connection</param>
        public DoorControlPortClient(string endpointUri) : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// Create onvif client for DoorControlPort service with basic authentication
        /// </summary>
        /// <param name="endpointUri">Uri of DoorControlPort service for onvif client connection</param>
        /// <param name="userName">User name for basic http authentication</param>
        /// <param name="password">User password for basic http authentication</param>
        public DoorControlPortClient(string endpointUri, string userName, string password)
            : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Create onvif client for DoorControlPort service with specific http authentication
        /// </summary>
        /// <param name="endpointUri">Uri of DoorControlPort service for onvif client connection</param>
        /// <param name="settings">Authentication settings http service for onvif client</param>
        public DoorControlPortClient(string endpointUri, IClientSettings settings)
            : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Maps a namespace and element name to a new contract object while responses are parsed.
        /// This is how elements typed at runtime find their class.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }

        #region DoorControlPort

        /// <summary>
        /// Gets the service capabilities.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            // The response factory gives InvokeAsync a fresh object to read into, so no instance
            // is shared between calls.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// The request has no parameters, so an empty one is sent.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync( CancellationToken cancellationToken = default)
        {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <summary>
        /// Retrieves the definition of a list of doors
        ///
        /// The mandatory data is: none
        ///
        /// The optional data is: none
        ///
        /// Limit A limit allows to define the maximum number of results to return. This may be different from the number of returned results.
        /// StartReference An empty starting value means that the enumeration starts from the beginning of the list. The starting point is described by a string that is returned by an enumeration operation only.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetDoorInfoListResponse> GetDoorInfoListAsync(GetDoorInfoListRequest request, CancellationToken cancellationToken = default)
        {
            // The action string, namespace and element name have to match the device's service
            // description, or the device rejects the call.
            return InvokeAsync<GetDoorInfoListResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetDoorInfoList", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetDoorInfoList", request, () => new GetDoorInfoListResponse(), cancellationToken);
        }

        /// <summary>
        /// Limit and StartReference are passed straight into the request without checks. Paging
        /// goes on by sending back the StartReference returned in the previous response.
        /// </summary>
        public Task<GetDoorInfoListResponse> GetDoorInfoListAsync( int Limit,  string StartReference, CancellationToken cancellationToken = default)
        {
            return GetDoorInfoListAsync(new GetDoorInfoListRequest(Limit, StartReference), cancellationToken);
        }

        /// <summary>
        /// Retrieves the door info associated with a given door token.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token a list of tokens of the door instances.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetDoorInfoResponse> GetDoorInfoAsync(GetDoorInfoRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetDoorInfoResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetDoorInfo", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetDoorInfo", request, () => new GetDoorInfoResponse(), cancellationToken);
        }

        /// <summary>
        /// The token array is passed as it is. An empty array or a null one is sent without any
        /// check on this side.
        /// </summary>
        public Task<GetDoorInfoResponse> GetDoorInfoAsync( string[] Token, CancellationToken cancellationToken = default)
        {
            return GetDoorInfoAsync(new GetDoorInfoRequest(Token), cancellationToken);
        }

        /// <summary>
        /// This method retrieves the available doors.
        ///
        /// The mandatory data is: none
        ///
        /// The optional data is: none
        ///
        /// Limit A limit allows to define the maximum number of results to return. This may be different from the number of returned results.
        /// StartReference An empty starting value means that the enumeration starts from the beginning of the list. The starting point is described by a string that is returned by an enumeration operation only.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetDoorListResponse> GetDoorListAsync(GetDoorListRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetDoorListResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetDoorList", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetDoorList", request, () => new GetDoorListResponse(), cancellationToken);
        }

        /// <summary>
        /// Same paging rule as GetDoorInfoListAsync: send back the reference from the last response
        /// to get the next page.
        /// </summary>
        public Task<GetDoorListResponse> GetDoorListAsync( int Limit,  string StartReference, CancellationToken cancellationToken = default)
        {
            return GetDoorListAsync(new GetDoorListRequest(Limit, StartReference), cancellationToken);
        }

        /// <summary>
        /// Gets doors using a list of door tokens.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token a list of tokens of the door instances.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetDoorsResponse> GetDoorsAsync(GetDoorsRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetDoorsResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetDoors", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetDoors", request, () => new GetDoorsResponse(), cancellationToken);
        }

        /// <summary>
        /// The token array is passed without checks, as in GetDoorInfoAsync.
        /// </summary>
        public Task<GetDoorsResponse> GetDoorsAsync( string[] Token, CancellationToken cancellationToken = default)
        {
            return GetDoorsAsync(new GetDoorsRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Creates a new door.
        ///
        /// The mandatory data is: Door
        ///
        /// The optional data is: none
        ///
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<CreateDoorResponse> CreateDoorAsync(CreateDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<CreateDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/CreateDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "CreateDoor", request, () => new CreateDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// The door object is wrapped without validation. The device decides whether the token is
        /// accepted.
        /// </summary>
        public Task<CreateDoorResponse> CreateDoorAsync( Door Door, CancellationToken cancellationToken = default)
        {
            return CreateDoorAsync(new CreateDoorRequest(Door), cancellationToken);
        }

        /// <summary>
        /// Sets a door, even if the indicated door does not exist, in which case the door is created.
        ///
        /// The mandatory data is: Door
        ///
        /// The optional data is: none
        ///
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<SetDoorResponse> SetDoorAsync(SetDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<SetDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/SetDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "SetDoor", request, () => new SetDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// Unlike CreateDoorAsync and ModifyDoorAsync, this call also creates the door when none
        /// exists.
        /// </summary>
        public Task<SetDoorResponse> SetDoorAsync( Door Door, CancellationToken cancellationToken = default)
        {
            return SetDoorAsync(new SetDoorRequest(Door), cancellationToken);
        }

        /// <summary>
        /// Modifies an already existing door
        ///
        /// The mandatory data is: Door
        ///
        /// The optional data is: none
        ///
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<ModifyDoorResponse> ModifyDoorAsync(ModifyDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<ModifyDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/ModifyDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "ModifyDoor", request, () => new ModifyDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// The device must already hold a door with this token. The client does not check that
        /// first.
        /// </summary>
        public Task<ModifyDoorResponse> ModifyDoorAsync( Door Door, CancellationToken cancellationToken = default)
        {
            return ModifyDoorAsync(new ModifyDoorRequest(Door), cancellationToken);
        }

        /// <summary>
        /// Delete a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance that shall be deleted.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<DeleteDoorResponse> DeleteDoorAsync(DeleteDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DeleteDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/DeleteDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "DeleteDoor", request, () => new DeleteDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// A null or empty token is sent as it is, and the device reports any error.
        /// </summary>
        public Task<DeleteDoorResponse> DeleteDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return DeleteDoorAsync(new DeleteDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Gets the doorstate for a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<GetDoorStateResponse> GetDoorStateAsync(GetDoorStateRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<GetDoorStateResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/GetDoorState", "http://www.onvif.org/ver10/doorcontrol/wsdl", "GetDoorState", request, () => new GetDoorStateResponse(), cancellationToken);
        }

        public Task<GetDoorStateResponse> GetDoorStateAsync( string Token, CancellationToken cancellationToken = default)
        {
            return GetDoorStateAsync(new GetDoorStateRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Access a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: UseExtendedTime, AccessTime, OpenTooLongTime, PreAlarmTime, Extension
        ///
        /// Token Reference token to the door instance.
        /// UseExtendedTime Indicates that a door that was configured to support extended times shall use them for this access.
        /// AccessTime Overrides configured time frame in which the door is expected to be physically accessed [s]. This parameter shall be ignored for doors that do not support the AccessTimingOverride capability.
        /// OpenTooLongTime Overrides configured time until an dOpenTooLong event is generated, if the door was not closed within this time [s]. This parameter shall be ignored for doors that do not support the AccessTimingOverride capability.
        /// PreAlarmTime Overrides configured time until an dPreAlarm event is generated, if the door was not closed within this time [s]. This parameter shall be ignored for doors that do not support the AccessTimingOverride capability.
        /// Extension Optional extension.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<AccessDoorResponse> AccessDoorAsync(AccessDoorRequest request, CancellationToken cancellationToken = default)
        {
            // Each action below differs only in the action name. The token is never validated on
            // this side.
            return InvokeAsync<AccessDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/AccessDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "AccessDoor", request, () => new AccessDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// The three time overrides are passed as text in the duration form the service expects,
        /// not as numbers of seconds. Devices that lack the AccessTimingOverride capability ignore
        /// them.
        /// </summary>
        public Task<AccessDoorResponse> AccessDoorAsync( string Token,  bool UseExtendedTime,  string AccessTime,  string OpenTooLongTime,  string PreAlarmTime,  AccessDoorExtension Extension, CancellationToken cancellationToken = default)
        {
            return AccessDoorAsync(new AccessDoorRequest(Token, UseExtendedTime, AccessTime, OpenTooLongTime, PreAlarmTime, Extension), cancellationToken);
        }

        /// <summary>
        /// Lock a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<LockDoorResponse> LockDoorAsync(LockDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<LockDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/LockDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "LockDoor", request, () => new LockDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// This and the lock and block calls that follow all send one token and expect a response
        /// with no content.
        /// </summary>
        public Task<LockDoorResponse> LockDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return LockDoorAsync(new LockDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Unlock a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<UnlockDoorResponse> UnlockDoorAsync(UnlockDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<UnlockDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/UnlockDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "UnlockDoor", request, () => new UnlockDoorResponse(), cancellationToken);
        }

        public Task<UnlockDoorResponse> UnlockDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return UnlockDoorAsync(new UnlockDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Block a door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<BlockDoorResponse> BlockDoorAsync(BlockDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<BlockDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/BlockDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "BlockDoor", request, () => new BlockDoorResponse(), cancellationToken);
        }

        public Task<BlockDoorResponse> BlockDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return BlockDoorAsync(new BlockDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Superseding lock down door command.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<LockDownDoorResponse> LockDownDoorAsync(LockDownDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<LockDownDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/LockDownDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "LockDownDoor", request, () => new LockDownDoorResponse(), cancellationToken);
        }

        /// <summary>
        /// The lock down and lock open commands override normal commands until their matching
        /// release calls are sent.
        /// </summary>
        public Task<LockDownDoorResponse> LockDownDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return LockDownDoorAsync(new LockDownDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Superseding lock down release door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<LockDownReleaseDoorResponse> LockDownReleaseDoorAsync(LockDownReleaseDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<LockDownReleaseDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/LockDownReleaseDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "LockDownReleaseDoor", request, () => new LockDownReleaseDoorResponse(), cancellationToken);
        }

        public Task<LockDownReleaseDoorResponse> LockDownReleaseDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return LockDownReleaseDoorAsync(new LockDownReleaseDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Superseding lock door open.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<LockOpenDoorResponse> LockOpenDoorAsync(LockOpenDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<LockOpenDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/LockOpenDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "LockOpenDoor", request, () => new LockOpenDoorResponse(), cancellationToken);
        }

        public Task<LockOpenDoorResponse> LockOpenDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return LockOpenDoorAsync(new LockOpenDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Superseding lock open release door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<LockOpenReleaseDoorResponse> LockOpenReleaseDoorAsync(LockOpenReleaseDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<LockOpenReleaseDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/LockOpenReleaseDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "LockOpenReleaseDoor", request, () => new LockOpenReleaseDoorResponse(), cancellationToken);
        }

        public Task<LockOpenReleaseDoorResponse> LockOpenReleaseDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return LockOpenReleaseDoorAsync(new LockOpenReleaseDoorRequest(Token), cancellationToken);
        }

        /// <summary>
        /// Double lock the door.
        ///
        /// The mandatory data is: Token
        ///
        /// The optional data is: none
        ///
        /// Token Reference token to the door instance.
        ///
        /// </summary>
        /// <param name="request">The request message containing the parameter(s) described above.</param>
        /// <returns>The response message containing the fields described above.</returns>
        public Task<DoubleLockDoorResponse> DoubleLockDoorAsync(DoubleLockDoorRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<DoubleLockDoorResponse>("http://www.onvif.org/ver10/doorcontrol/wsdl/DoubleLockDoor", "http://www.onvif.org/ver10/doorcontrol/wsdl", "DoubleLockDoor", request, () => new DoubleLockDoorResponse(), cancellationToken);
        }

        public Task<DoubleLockDoorResponse> DoubleLockDoorAsync( string Token, CancellationToken cancellationToken = default)
        {
            return DoubleLockDoorAsync(new DoubleLockDoorRequest(Token), cancellationToken);
        }

        #endregion
    }
}
