using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Schedule
{
    internal static class Ns
    {
        /// <summary>
        /// The value is the schedule action prefix without its final slash. For example,
        /// GetScheduleList is this string plus "/GetScheduleList", which gives the value of the
        /// registry constant of the same name. Removing or changing the "ver10" path segment would
        /// move every schedule action off the addresses in the registry, and each call would then
        /// carry an action address that no longer matches its body's namespace.
        /// </summary>
        public const string Ver10Schedule = "http://www.onvif.org/ver10/schedule/wsdl";
    }

    /// <summary>
    /// Generated WCF port shape for container element <c>Port</c>.
    /// </summary>
    public interface SchedulePort
    {
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleState</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleStateResponse> GetScheduleStateAsync(GetScheduleStateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleState</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleStateResponse> GetScheduleStateAsync(string Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleInfo</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleInfoResponse> GetScheduleInfoAsync(GetScheduleInfoRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleInfo</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleInfoResponse> GetScheduleInfoAsync(string[] Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleInfoList</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(GetScheduleInfoListRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleInfoList</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetSchedules</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSchedulesResponse> GetSchedulesAsync(GetSchedulesRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetSchedules</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSchedulesResponse> GetSchedulesAsync(string[] Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleList</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleListResponse> GetScheduleListAsync(GetScheduleListRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetScheduleList</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetScheduleListResponse> GetScheduleListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>CreateSchedule</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateScheduleResponse> CreateScheduleAsync(CreateScheduleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>CreateSchedule</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateScheduleResponse> CreateScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetSchedule</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetScheduleResponse> SetScheduleAsync(SetScheduleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetSchedule</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetScheduleResponse> SetScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>ModifySchedule</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ModifyScheduleResponse> ModifyScheduleAsync(ModifyScheduleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>ModifySchedule</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ModifyScheduleResponse> ModifyScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>DeleteSchedule</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteScheduleResponse> DeleteScheduleAsync(DeleteScheduleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>DeleteSchedule</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteScheduleResponse> DeleteScheduleAsync(string Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupInfo</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(GetSpecialDayGroupInfoRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupInfo</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(string[] Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupInfoList</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(GetSpecialDayGroupInfoListRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupInfoList</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroups</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(GetSpecialDayGroupsRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroups</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(string[] Token, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupList</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(GetSpecialDayGroupListRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>GetSpecialDayGroupList</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>CreateSpecialDayGroup</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateSpecialDayGroupResponse> CreateSpecialDayGroupAsync(CreateSpecialDayGroupRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>CreateSpecialDayGroup</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<CreateSpecialDayGroupResponse> CreateSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>SetSpecialDayGroup</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetSpecialDayGroupResponse> SetSpecialDayGroupAsync(SetSpecialDayGroupRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>SetSpecialDayGroup</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<SetSpecialDayGroupResponse> SetSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>ModifySpecialDayGroup</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ModifySpecialDayGroupResponse> ModifySpecialDayGroupAsync(ModifySpecialDayGroupRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>ModifySpecialDayGroup</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<ModifySpecialDayGroupResponse> ModifySpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generated async wrapper for operation <c>DeleteSpecialDayGroup</c>.
        /// </summary>
        /// <param name="request">Generated request wrapper for this operation.</param>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteSpecialDayGroupResponse> DeleteSpecialDayGroupAsync(DeleteSpecialDayGroupRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generated async wrapper for operation <c>DeleteSpecialDayGroup</c>.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token for the request.</param>
        Task<DeleteSpecialDayGroupResponse> DeleteSpecialDayGroupAsync(string Token, CancellationToken cancellationToken = default);
    }
}
