/*
 * Client for the schedule service. Each public operation either takes a ready request object or
 * builds one, then passes it to the inherited InvokeAsync. Along with it go the SOAP action, the
 * schedule WSDL namespace, the operation name and a factory for an empty response of the matching
 * type. Every operation comes as a pair: one overload takes the request object, and a convenience
 * overload wraps loose arguments into that request and delegates to the first. Incoming XML type
 * lookup goes through ResolveXmlType to XmlTypeFactory.
 */
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SharpOnvifClient.Schedule;

/// <summary>
/// Declares no fields, so the endpoint and settings are held only by SoapClientBase.
/// </summary>
public class SchedulePortClient : SoapClientBase, SchedulePort 
{
    /// <summary>
    /// Builds settings with OnvifClientSettings' parameterless constructor, passing no user name or
    /// password.
    /// </summary>
    public SchedulePortClient(string endpointUri) : base(endpointUri, new OnvifClientSettings()) { }
    
    /// <summary>
    /// Passes the credentials into a new OnvifClientSettings; this class neither checks nor keeps
    /// them.
    /// </summary>
    public SchedulePortClient(string endpointUri, string userName, string password)
        : base(endpointUri, new OnvifClientSettings(userName, password)) { }
    
    /// <summary>
    /// Hands any IClientSettings implementation to the base unchanged.
    /// </summary>
    public SchedulePortClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings) { }
    
    /// <summary>
    /// Maps an XML namespace and element name to an XmlContract by delegating to
    /// XmlTypeFactory.Create, and returns whatever that call returns.
    /// </summary>
    protected override XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);
    
    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
    {
        // The SOAP action is the namespace string, then a slash, then the operation name; the
        // namespace and the name are also passed separately. The lambda creates a new response
        // object each time it is invoked.
        return InvokeAsync<GetServiceCapabilitiesRequest, GetServiceCapabilitiesResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetServiceCapabilities",
            request, 
            () => new GetServiceCapabilitiesResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Sends an empty GetServiceCapabilitiesRequest. The default token is CancellationToken.None,
    /// which never cancels.
    /// </summary>
    public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
    {
        return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
    }

    
    /// <summary>
    /// Same call shape as the other operations; only the action, the operation name and the
    /// response type change.
    /// </summary>
    public Task<GetScheduleStateResponse> GetScheduleStateAsync(GetScheduleStateRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetScheduleStateRequest, GetScheduleStateResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleState",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetScheduleState",
            request, 
            () => new GetScheduleStateResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Builds a GetScheduleStateRequest around the one token and forwards the cancellation token
    /// unchanged.
    /// </summary>
    public Task<GetScheduleStateResponse> GetScheduleStateAsync(string Token, CancellationToken cancellationToken = default)
    {
        return GetScheduleStateAsync(new GetScheduleStateRequest(Token), cancellationToken);
    }

    
    public Task<GetScheduleInfoResponse> GetScheduleInfoAsync(GetScheduleInfoRequest request, CancellationToken cancellationToken = default)
    {
        // The three strings must stay in step: the action ends in the operation name, and both use
        // the same namespace.
        return InvokeAsync<GetScheduleInfoRequest, GetScheduleInfoResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetScheduleInfo",
            request, 
            () => new GetScheduleInfoResponse(),
            cancellationToken);
    }

    public Task<GetScheduleInfoResponse> GetScheduleInfoAsync(String[] Token, CancellationToken cancellationToken = default)
    {
        // Gives the array to GetScheduleInfoRequest as it is; this method does no copying,
        // checking or length limiting of its own.
        return GetScheduleInfoAsync(new GetScheduleInfoRequest(Token), cancellationToken);
    }

    
    /// <summary>
    /// To leave Limit out of the message, pass a request made with the parameterless constructor,
    /// since LimitSpecified then stays false.
    /// </summary>
    public Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(GetScheduleInfoListRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetScheduleInfoListRequest, GetScheduleInfoListResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetScheduleInfoList",
            request, 
            () => new GetScheduleInfoListResponse(),
            cancellationToken);
    }

    public Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
    {
        // The two-argument constructor sets LimitSpecified, so Limit is always sent. For example,
        // Limit 0 with a null StartReference still writes a Limit element for the value 0.
        return GetScheduleInfoListAsync(new GetScheduleInfoListRequest(Limit, StartReference), cancellationToken);
    }

    
    /// <summary>
    /// Built like GetScheduleInfoAsync from a token array, but it names the GetSchedules operation
    /// and expects a GetSchedulesResponse.
    /// </summary>
    public Task<GetSchedulesResponse> GetSchedulesAsync(GetSchedulesRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetSchedulesRequest, GetSchedulesResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetSchedules",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetSchedules",
            request, 
            () => new GetSchedulesResponse(),
            cancellationToken);
    }

    public Task<GetSchedulesResponse> GetSchedulesAsync(String[] Token, CancellationToken cancellationToken = default)
    {
        return GetSchedulesAsync(new GetSchedulesRequest(Token), cancellationToken);
    }

    
    public Task<GetScheduleListResponse> GetScheduleListAsync(GetScheduleListRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetScheduleListRequest, GetScheduleListResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetScheduleList",
            request, 
            () => new GetScheduleListResponse(),
            cancellationToken);
    }

    /// <summary>
    /// Passes Limit and StartReference to the GetScheduleListRequest constructor in parameter
    /// order; how that type handles Limit is defined in it.
    /// </summary>
    public Task<GetScheduleListResponse> GetScheduleListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
    {
        return GetScheduleListAsync(new GetScheduleListRequest(Limit, StartReference), cancellationToken);
    }

    
    /// <summary>
    /// CreateScheduleResponse's ReadXmlElement accepts exactly one kind of element: Token in the
    /// schedule namespace.
    /// </summary>
    public Task<CreateScheduleResponse> CreateScheduleAsync(CreateScheduleRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<CreateScheduleRequest, CreateScheduleResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/CreateSchedule",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "CreateSchedule",
            request, 
            () => new CreateScheduleResponse(),
            cancellationToken);
    }

    public Task<CreateScheduleResponse> CreateScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default)
    {
        // CreateScheduleRequest writes the Schedule as one Schedule element in the schedule
        // namespace.
        return CreateScheduleAsync(new CreateScheduleRequest(Schedule), cancellationToken);
    }

    
    /// <summary>
    /// SetSchedule, ModifySchedule and CreateSchedule each take one Schedule; here only the
    /// operation strings and the request and response types tell them apart.
    /// </summary>
    public Task<SetScheduleResponse> SetScheduleAsync(SetScheduleRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<SetScheduleRequest, SetScheduleResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/SetSchedule",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "SetSchedule",
            request, 
            () => new SetScheduleResponse(),
            cancellationToken);
    }

    public Task<SetScheduleResponse> SetScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default)
    {
        return SetScheduleAsync(new SetScheduleRequest(Schedule), cancellationToken);
    }

    
    public Task<ModifyScheduleResponse> ModifyScheduleAsync(ModifyScheduleRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<ModifyScheduleRequest, ModifyScheduleResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/ModifySchedule",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "ModifySchedule",
            request, 
            () => new ModifyScheduleResponse(),
            cancellationToken);
    }

    public Task<ModifyScheduleResponse> ModifyScheduleAsync(Schedule Schedule, CancellationToken cancellationToken = default)
    {
        // Wraps the Schedule in a ModifyScheduleRequest; the argument is not inspected here.
        return ModifyScheduleAsync(new ModifyScheduleRequest(Schedule), cancellationToken);
    }

    
    /// <summary>
    /// DeleteScheduleResponse declares no elements of its own, so the awaited result carries
    /// nothing beyond what XmlContract provides.
    /// </summary>
    public Task<DeleteScheduleResponse> DeleteScheduleAsync(DeleteScheduleRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<DeleteScheduleRequest, DeleteScheduleResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/DeleteSchedule",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "DeleteSchedule",
            request, 
            () => new DeleteScheduleResponse(),
            cancellationToken);
    }

    public Task<DeleteScheduleResponse> DeleteScheduleAsync(string Token, CancellationToken cancellationToken = default)
    {
        // The token becomes the request's single Token element, which WriteElementString writes in
        // the schedule namespace.
        return DeleteScheduleAsync(new DeleteScheduleRequest(Token), cancellationToken);
    }

    
    /// <summary>
    /// The special day group operations match the schedule ones one for one, with SpecialDayGroup
    /// in place of Schedule.
    /// </summary>
    public Task<GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(GetSpecialDayGroupInfoRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetSpecialDayGroupInfoRequest, GetSpecialDayGroupInfoResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfo",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetSpecialDayGroupInfo",
            request, 
            () => new GetSpecialDayGroupInfoResponse(),
            cancellationToken);
    }

    public Task<GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(String[] Token, CancellationToken cancellationToken = default)
    {
        return GetSpecialDayGroupInfoAsync(new GetSpecialDayGroupInfoRequest(Token), cancellationToken);
    }

    
    public Task<GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(GetSpecialDayGroupInfoListRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetSpecialDayGroupInfoListRequest, GetSpecialDayGroupInfoListResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfoList",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetSpecialDayGroupInfoList",
            request, 
            () => new GetSpecialDayGroupInfoListResponse(),
            cancellationToken);
    }

    public Task<GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
    {
        // Limit and StartReference go to the GetSpecialDayGroupInfoListRequest constructor;
        // whether Limit is always sent depends on that type.
        return GetSpecialDayGroupInfoListAsync(new GetSpecialDayGroupInfoListRequest(Limit, StartReference), cancellationToken);
    }

    
    public Task<GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(GetSpecialDayGroupsRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetSpecialDayGroupsRequest, GetSpecialDayGroupsResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroups",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetSpecialDayGroups",
            request, 
            () => new GetSpecialDayGroupsResponse(),
            cancellationToken);
    }

    public Task<GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(String[] Token, CancellationToken cancellationToken = default)
    {
        // Wraps the token array in a GetSpecialDayGroupsRequest without inspecting it.
        return GetSpecialDayGroupsAsync(new GetSpecialDayGroupsRequest(Token), cancellationToken);
    }

    
    public Task<GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(GetSpecialDayGroupListRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<GetSpecialDayGroupListRequest, GetSpecialDayGroupListResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupList",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "GetSpecialDayGroupList",
            request, 
            () => new GetSpecialDayGroupListResponse(),
            cancellationToken);
    }

    public Task<GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(int Limit, string StartReference, CancellationToken cancellationToken = default)
    {
        // Forwards both values in parameter order to the GetSpecialDayGroupListRequest
        // constructor.
        return GetSpecialDayGroupListAsync(new GetSpecialDayGroupListRequest(Limit, StartReference), cancellationToken);
    }

    
    /// <summary>
    /// As with CreateScheduleResponse, the response accepts only a Token element in the schedule
    /// namespace.
    /// </summary>
    public Task<CreateSpecialDayGroupResponse> CreateSpecialDayGroupAsync(CreateSpecialDayGroupRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<CreateSpecialDayGroupRequest, CreateSpecialDayGroupResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/CreateSpecialDayGroup",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "CreateSpecialDayGroup",
            request, 
            () => new CreateSpecialDayGroupResponse(),
            cancellationToken);
    }

    public Task<CreateSpecialDayGroupResponse> CreateSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default)
    {
        // CreateSpecialDayGroupRequest writes the group as a single SpecialDayGroup element.
        return CreateSpecialDayGroupAsync(new CreateSpecialDayGroupRequest(SpecialDayGroup), cancellationToken);
    }

    
    public Task<SetSpecialDayGroupResponse> SetSpecialDayGroupAsync(SetSpecialDayGroupRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<SetSpecialDayGroupRequest, SetSpecialDayGroupResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/SetSpecialDayGroup",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "SetSpecialDayGroup",
            request, 
            () => new SetSpecialDayGroupResponse(),
            cancellationToken);
    }

    public Task<SetSpecialDayGroupResponse> SetSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default)
    {
        // Set and Modify take the same SpecialDayGroup argument; only their request types and
        // operation strings differ here.
        return SetSpecialDayGroupAsync(new SetSpecialDayGroupRequest(SpecialDayGroup), cancellationToken);
    }

    
    public Task<ModifySpecialDayGroupResponse> ModifySpecialDayGroupAsync(ModifySpecialDayGroupRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<ModifySpecialDayGroupRequest, ModifySpecialDayGroupResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/ModifySpecialDayGroup",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "ModifySpecialDayGroup",
            request, 
            () => new ModifySpecialDayGroupResponse(),
            cancellationToken);
    }

    public Task<ModifySpecialDayGroupResponse> ModifySpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup, CancellationToken cancellationToken = default)
    {
        return ModifySpecialDayGroupAsync(new ModifySpecialDayGroupRequest(SpecialDayGroup), cancellationToken);
    }

    
    /// <summary>
    /// DeleteSpecialDayGroupResponse, like DeleteScheduleResponse, declares no fields or overrides.
    /// </summary>
    public Task<DeleteSpecialDayGroupResponse> DeleteSpecialDayGroupAsync(DeleteSpecialDayGroupRequest request, CancellationToken cancellationToken = default)
    {
        return InvokeAsync<DeleteSpecialDayGroupRequest, DeleteSpecialDayGroupResponse>(
            "http://www.onvif.org/ver10/schedule/wsdl/DeleteSpecialDayGroup",
            "http://www.onvif.org/ver10/schedule/wsdl",
            "DeleteSpecialDayGroup",
            request, 
            () => new DeleteSpecialDayGroupResponse(),
            cancellationToken);
    }

    public Task<DeleteSpecialDayGroupResponse> DeleteSpecialDayGroupAsync(string Token, CancellationToken cancellationToken = default)
    {
        // DeleteSpecialDayGroupRequest writes and reads the token as a Token element in the
        // schedule namespace.
        return DeleteSpecialDayGroupAsync(new DeleteSpecialDayGroupRequest(Token), cancellationToken);
    }
}
