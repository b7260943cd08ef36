/*
 * Declares the asynchronous contract for the door control service. Each operation is paired with
 * an overload that takes the request object and one that takes its contents as separate arguments.
 * Every method returns a task of that operation's response type and accepts an optional
 * cancellation token. In flattened form, the door commands other than AccessDoorAsync take only a
 * door token.
 */
namespace SharpOnvifClient.DoorControl
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The door control service: every operation of DoorControlPortClient, in its two forms.
    /// </summary>
    public interface DoorControlPort
    {
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Needs only the token, letting callers skip building a GetServiceCapabilitiesRequest.
        /// </summary>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);
        Task<GetDoorInfoListResponse> GetDoorInfoListAsync(GetDoorInfoListRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// GetDoorInfoListAsync and GetDoorListAsync share the same flattened shape, an int Limit
        /// and a string StartReference; the interface sets no range or default for either.
        /// </summary>
        Task<GetDoorInfoListResponse> GetDoorInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
        Task<GetDoorInfoResponse> GetDoorInfoAsync(GetDoorInfoRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes an array of tokens, as does GetDoorsAsync, whereas DeleteDoorAsync and the door
        /// commands take a single token.
        /// </summary>
        Task<GetDoorInfoResponse> GetDoorInfoAsync(string[] Token, CancellationToken cancellationToken = default);
        Task<GetDoorListResponse> GetDoorListAsync(GetDoorListRequest request, CancellationToken cancellationToken = default);
        Task<GetDoorListResponse> GetDoorListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);
        Task<GetDoorsResponse> GetDoorsAsync(GetDoorsRequest request, CancellationToken cancellationToken = default);
        Task<GetDoorsResponse> GetDoorsAsync(string[] Token, CancellationToken cancellationToken = default);
        Task<CreateDoorResponse> CreateDoorAsync(CreateDoorRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// CreateDoorAsync, SetDoorAsync and ModifyDoorAsync all take a single Door in flattened
        /// form; the interface itself does not distinguish their effects.
        /// </summary>
        Task<CreateDoorResponse> CreateDoorAsync(Door Door, CancellationToken cancellationToken = default);
        Task<SetDoorResponse> SetDoorAsync(SetDoorRequest request, CancellationToken cancellationToken = default);
        Task<SetDoorResponse> SetDoorAsync(Door Door, CancellationToken cancellationToken = default);
        Task<ModifyDoorResponse> ModifyDoorAsync(ModifyDoorRequest request, CancellationToken cancellationToken = default);
        Task<ModifyDoorResponse> ModifyDoorAsync(Door Door, CancellationToken cancellationToken = default);
        Task<DeleteDoorResponse> DeleteDoorAsync(DeleteDoorRequest request, CancellationToken cancellationToken = default);
        Task<DeleteDoorResponse> DeleteDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<GetDoorStateResponse> GetDoorStateAsync(GetDoorStateRequest request, CancellationToken cancellationToken = default);
        Task<GetDoorStateResponse> GetDoorStateAsync(string Token, CancellationToken cancellationToken = default);
        Task<AccessDoorResponse> AccessDoorAsync(AccessDoorRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The only door command with more than a token in flattened form: a bool UseExtendedTime,
        /// three timing values passed as strings, and an AccessDoorExtension. The text format of
        /// those strings is not constrained by this interface.
        /// </summary>
        Task<AccessDoorResponse> AccessDoorAsync(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, AccessDoorExtension Extension, CancellationToken cancellationToken = default);
        Task<LockDoorResponse> LockDoorAsync(LockDoorRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// From here on, every command's overload pair takes either a request object or a single
        /// door token string.
        /// </summary>
        Task<LockDoorResponse> LockDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<UnlockDoorResponse> UnlockDoorAsync(UnlockDoorRequest request, CancellationToken cancellationToken = default);
        Task<UnlockDoorResponse> UnlockDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<BlockDoorResponse> BlockDoorAsync(BlockDoorRequest request, CancellationToken cancellationToken = default);
        Task<BlockDoorResponse> BlockDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<LockDownDoorResponse> LockDownDoorAsync(LockDownDoorRequest request, CancellationToken cancellationToken = default);
        Task<LockDownDoorResponse> LockDownDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<LockDownReleaseDoorResponse> LockDownReleaseDoorAsync(LockDownReleaseDoorRequest request, CancellationToken cancellationToken = default);
        Task<LockDownReleaseDoorResponse> LockDownReleaseDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<LockOpenDoorResponse> LockOpenDoorAsync(LockOpenDoorRequest request, CancellationToken cancellationToken = default);
        Task<LockOpenDoorResponse> LockOpenDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<LockOpenReleaseDoorResponse> LockOpenReleaseDoorAsync(LockOpenReleaseDoorRequest request, CancellationToken cancellationToken = default);
        Task<LockOpenReleaseDoorResponse> LockOpenReleaseDoorAsync(string Token, CancellationToken cancellationToken = default);
        Task<DoubleLockDoorResponse> DoubleLockDoorAsync(DoubleLockDoorRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Adding an operation to this interface requires every implementation to supply both of
        /// its overloads.
        /// </summary>
        Task<DoubleLockDoorResponse> DoubleLockDoorAsync(string Token, CancellationToken cancellationToken = default);
    }
}
