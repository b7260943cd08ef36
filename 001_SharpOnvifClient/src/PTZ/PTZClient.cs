/*
 * Sends ONVIF PTZ SOAP operations to one device endpoint by handing each call to the shared SOAP
 * base class. Every operation comes as a pair of overloads. The first takes a ready request object
 * and calls the base InvokeAsync with five things: an action string, a namespace string, the
 * operation name, the request, and a factory for an empty response of the matching type. The
 * second builds that request from loose arguments and forwards to the first, passing the same
 * cancellation token. Endpoint and settings are fixed at construction and kept by the base, and
 * ResolveXmlType supplies the base with XML contracts through XmlTypeFactory.
 */
using System.Threading.Tasks;
using SOC = global::SharpOnvifCommon;
using SO = SharpOnvifCommon.Onvif;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.PTZ
{
	/// <summary>
	/// Takes its transport and serialization from SoapClientBase and implements the PTZ interface.
	/// The class declares no fields of its own, so all per-client state, including the endpoint and
	/// settings, lives in the base.
	/// </summary>
	public class PTZClient :
		SOC::Soap.SoapClientBase,
		PTZ
	{
		/// <summary>
		/// The settings come from OnvifClientSettings' parameterless constructor, so no user name
		/// or password is passed here. Use the second or third constructor when the device needs
		/// credentials.
		/// </summary>
		public PTZClient(string endpointUri) :
			base(endpointUri,
				new SOC::Soap.OnvifClientSettings())
		{
		}
		
		/// <summary>
		/// The user name and password go straight into a new OnvifClientSettings without any check
		/// here. What an empty or null value leads to is decided by that settings type.
		/// </summary>
		public PTZClient(string endpointUri, string userName, string password) :
			base(endpointUri,
				new SOC::Soap.OnvifClientSettings(userName, password))
		{
		}
		
		/// <summary>
		/// Accepts any IClientSettings implementation, so a caller can supply settings built
		/// elsewhere or shared by several clients. The instance is passed to the base unchanged.
		/// </summary>
		public PTZClient(string endpointUri, SOC::Soap.IClientSettings settings) :
			base(endpointUri, settings)
		{
		}
		
		/// <summary>
		/// Maps an XML namespace and element name to a contract by delegating to XmlTypeFactory.
		/// The unqualified name is looked up from this PTZ namespace outward, so that factory must
		/// know every request and response type used below. What comes back for an unknown pair is
		/// up to the factory.
		/// </summary>
		protected override SOC::Xml.XmlContract ResolveXmlType(string ns, string name)
		{
			return XmlTypeFactory.Create(ns, name);
		}

		/// <summary>
		/// This shows the pattern of every request-object overload in the class. The action string
		/// is the namespace string plus a slash plus the operation name, and the third argument
		/// repeats that bare name. For example, the namespace string followed by
		/// "/GetServiceCapabilities" pairs with "GetServiceCapabilities". When adding an operation,
		/// keep these three strings consistent with each other and with the response type. The
		/// lambda builds a new, empty GetServiceCapabilitiesResponse each time it is invoked,
		/// giving the base an instance of the right type.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The Task from the base is returned directly rather than awaited. Because this method
			// is not async, an exception thrown synchronously inside InvokeAsync reaches the
			// caller at the call itself, not through the returned Task.
			return base.InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver20/ptz/wsdl", "GetServiceCapabilities", request, () => { return new GetServiceCapabilitiesResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Builds the request with its parameterless constructor and forwards it with the same
		/// cancellation token, which defaults to none.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
		}
		
		/// <summary>
		/// This overload and the next follow the same pattern as GetServiceCapabilities, with
		/// "GetNodes" as the operation name.
		/// </summary>
		public Task<GetNodesResponse> GetNodesAsync(GetNodesRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetNodesResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetNodes", "http://www.onvif.org/ver20/ptz/wsdl", "GetNodes", request, () => { return new GetNodesResponse(); }, cancellationToken);
		}
		
		public Task<GetNodesResponse> GetNodesAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// A default GetNodesRequest is built, so this call carries no filter from the caller.
			return this.GetNodesAsync(new GetNodesRequest(), cancellationToken);
		}
		
		public Task<GetNodeResponse> GetNodeAsync(GetNodeRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetNodeResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetNode", "http://www.onvif.org/ver20/ptz/wsdl", "GetNode", request, () => { return new GetNodeResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// NodeToken is passed to GetNodeRequest with no null or empty check here.
		/// </summary>
		public Task<GetNodeResponse> GetNodeAsync(string NodeToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetNodeAsync(new GetNodeRequest(NodeToken), cancellationToken);
		}
		
		public Task<GetConfigurationResponse> GetConfigurationAsync(GetConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetConfigurationResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetConfiguration", "http://www.onvif.org/ver20/ptz/wsdl", "GetConfiguration", request, () => { return new GetConfigurationResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// The configuration token is forwarded unchecked. A wrong or stale token is only reported
		/// by the device's reply.
		/// </summary>
		public Task<GetConfigurationResponse> GetConfigurationAsync(string PTZConfigurationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetConfigurationAsync(new GetConfigurationRequest(PTZConfigurationToken), cancellationToken);
		}
		
		public Task<GetConfigurationsResponse> GetConfigurationsAsync(GetConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetConfigurationsResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetConfigurations", "http://www.onvif.org/ver20/ptz/wsdl", "GetConfigurations", request, () => { return new GetConfigurationsResponse(); }, cancellationToken);
		}
		
		public Task<GetConfigurationsResponse> GetConfigurationsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetConfigurationsAsync(new GetConfigurationsRequest(), cancellationToken);
		}
		
		public Task<SetConfigurationResponse> SetConfigurationAsync(SetConfigurationRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<SetConfigurationResponse>("http://www.onvif.org/ver20/ptz/wsdl/SetConfiguration", "http://www.onvif.org/ver20/ptz/wsdl", "SetConfiguration", request, () => { return new SetConfigurationResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Both arguments go into SetConfigurationRequest in their declared order. Neither the
		/// PTZConfiguration object nor the ForcePersistence flag is checked in this class.
		/// </summary>
		public Task<SetConfigurationResponse> SetConfigurationAsync(SO::PTZConfiguration PTZConfiguration, bool ForcePersistence, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.SetConfigurationAsync(new SetConfigurationRequest(PTZConfiguration, ForcePersistence), cancellationToken);
		}
		
		public Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(GetConfigurationOptionsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetConfigurationOptionsResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetConfigurationOptions", "http://www.onvif.org/ver20/ptz/wsdl", "GetConfigurationOptions", request, () => { return new GetConfigurationOptionsResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// ConfigurationToken is forwarded as is. The matching call above, GetConfigurationAsync,
		/// takes its token through a parameter named PTZConfigurationToken.
		/// </summary>
		public Task<GetConfigurationOptionsResponse> GetConfigurationOptionsAsync(string ConfigurationToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetConfigurationOptionsAsync(new GetConfigurationOptionsRequest(ConfigurationToken), cancellationToken);
		}
		
		public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(SendAuxiliaryCommandRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<SendAuxiliaryCommandResponse>("http://www.onvif.org/ver20/ptz/wsdl/SendAuxiliaryCommand", "http://www.onvif.org/ver20/ptz/wsdl", "SendAuxiliaryCommand", request, () => { return new SendAuxiliaryCommandResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Both parameters are strings, so swapping ProfileToken and AuxiliaryData still compiles.
		/// Their position in the SendAuxiliaryCommandRequest constructor decides which is which.
		/// </summary>
		public Task<SendAuxiliaryCommandResponse> SendAuxiliaryCommandAsync(string ProfileToken, string AuxiliaryData, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.SendAuxiliaryCommandAsync(new SendAuxiliaryCommandRequest(ProfileToken, AuxiliaryData), cancellationToken);
		}
		
		public Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetPresetsResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetPresets", "http://www.onvif.org/ver20/ptz/wsdl", "GetPresets", request, () => { return new GetPresetsResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Presets are asked for by profile token, not by node or configuration token.
		/// </summary>
		public Task<GetPresetsResponse> GetPresetsAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GetPresetsAsync(new GetPresetsRequest(ProfileToken), cancellationToken);
		}
		
		public Task<SetPresetResponse> SetPresetAsync(SetPresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<SetPresetResponse>("http://www.onvif.org/ver20/ptz/wsdl/SetPreset", "http://www.onvif.org/ver20/ptz/wsdl", "SetPreset", request, () => { return new SetPresetResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Three string arguments are passed by position, so a call like SetPresetAsync("p1",
		/// "tok", "Front") compiles. It sends "tok" as the preset name and "Front" as the preset
		/// token. Named arguments help avoid that mix-up.
		/// </summary>
		public Task<SetPresetResponse> SetPresetAsync(string ProfileToken, string PresetName, string PresetToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.SetPresetAsync(new SetPresetRequest(ProfileToken, PresetName, PresetToken), cancellationToken);
		}
		
		public Task<RemovePresetResponse> RemovePresetAsync(RemovePresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<RemovePresetResponse>("http://www.onvif.org/ver20/ptz/wsdl/RemovePreset", "http://www.onvif.org/ver20/ptz/wsdl", "RemovePreset", request, () => { return new RemovePresetResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// ProfileToken comes before PresetToken, and both are strings. The order is the only thing
		/// keeping them apart.
		/// </summary>
		public Task<RemovePresetResponse> RemovePresetAsync(string ProfileToken, string PresetToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.RemovePresetAsync(new RemovePresetRequest(ProfileToken, PresetToken), cancellationToken);
		}
		
		public Task<GotoPresetResponse> GotoPresetAsync(GotoPresetRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GotoPresetResponse>("http://www.onvif.org/ver20/ptz/wsdl/GotoPreset", "http://www.onvif.org/ver20/ptz/wsdl", "GotoPreset", request, () => { return new GotoPresetResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Speed is forwarded as given, including null. Any default speed when none is sent is left
		/// to the request type and the device.
		/// </summary>
		public Task<GotoPresetResponse> GotoPresetAsync(string ProfileToken, string PresetToken, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GotoPresetAsync(new GotoPresetRequest(ProfileToken, PresetToken, Speed), cancellationToken);
		}
		
		public Task<GotoHomePositionResponse> GotoHomePositionAsync(GotoHomePositionRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GotoHomePositionResponse>("http://www.onvif.org/ver20/ptz/wsdl/GotoHomePosition", "http://www.onvif.org/ver20/ptz/wsdl", "GotoHomePosition", request, () => { return new GotoHomePositionResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Takes the same ProfileToken and Speed pair as GotoPresetAsync, minus the preset token.
		/// </summary>
		public Task<GotoHomePositionResponse> GotoHomePositionAsync(string ProfileToken, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GotoHomePositionAsync(new GotoHomePositionRequest(ProfileToken, Speed), cancellationToken);
		}
		
		public Task<SetHomePositionResponse> SetHomePositionAsync(SetHomePositionRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<SetHomePositionResponse>("http://www.onvif.org/ver20/ptz/wsdl/SetHomePosition", "http://www.onvif.org/ver20/ptz/wsdl", "SetHomePosition", request, () => { return new SetHomePositionResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// The profile token is the only argument, so the request sends no position values from the
		/// client.
		/// </summary>
		public Task<SetHomePositionResponse> SetHomePositionAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.SetHomePositionAsync(new SetHomePositionRequest(ProfileToken), cancellationToken);
		}
		
		public Task<ContinuousMoveResponse> ContinuousMoveAsync(ContinuousMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<ContinuousMoveResponse>("http://www.onvif.org/ver20/ptz/wsdl/ContinuousMove", "http://www.onvif.org/ver20/ptz/wsdl", "ContinuousMove", request, () => { return new ContinuousMoveResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Timeout is a plain string and is forwarded without parsing or validation. A badly formed
		/// value is only rejected by the device or the serializer, never by this method.
		/// </summary>
		public Task<ContinuousMoveResponse> ContinuousMoveAsync(string ProfileToken, SO::PTZSpeed Velocity, string Timeout, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.ContinuousMoveAsync(new ContinuousMoveRequest(ProfileToken, Velocity, Timeout), cancellationToken);
		}
		
		public Task<RelativeMoveResponse> RelativeMoveAsync(RelativeMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<RelativeMoveResponse>("http://www.onvif.org/ver20/ptz/wsdl/RelativeMove", "http://www.onvif.org/ver20/ptz/wsdl", "RelativeMove", request, () => { return new RelativeMoveResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Translation is a PTZVector like Position in AbsoluteMoveAsync. The operation name sent,
		/// RelativeMove rather than AbsoluteMove, is what tells them apart.
		/// </summary>
		public Task<RelativeMoveResponse> RelativeMoveAsync(string ProfileToken, SO::PTZVector Translation, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.RelativeMoveAsync(new RelativeMoveRequest(ProfileToken, Translation, Speed), cancellationToken);
		}
		
		public Task<GetStatusResponse> GetStatusAsync(GetStatusRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetStatusResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetStatus", "http://www.onvif.org/ver20/ptz/wsdl", "GetStatus", request, () => { return new GetStatusResponse(); }, cancellationToken);
		}
		
		public Task<GetStatusResponse> GetStatusAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Asks for status per profile token. Polling is the caller's concern, since each call
			// sends exactly one request.
			return this.GetStatusAsync(new GetStatusRequest(ProfileToken), cancellationToken);
		}
		
		public Task<AbsoluteMoveResponse> AbsoluteMoveAsync(AbsoluteMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<AbsoluteMoveResponse>("http://www.onvif.org/ver20/ptz/wsdl/AbsoluteMove", "http://www.onvif.org/ver20/ptz/wsdl", "AbsoluteMove", request, () => { return new AbsoluteMoveResponse(); }, cancellationToken);
		}
		
		public Task<AbsoluteMoveResponse> AbsoluteMoveAsync(string ProfileToken, SO::PTZVector Position, SO::PTZSpeed Speed, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Arguments map in order to ProfileToken, Position and Speed of AbsoluteMoveRequest.
			// No range check on the vector is done here.
			return this.AbsoluteMoveAsync(new AbsoluteMoveRequest(ProfileToken, Position, Speed), cancellationToken);
		}
		
		public Task<GeoMoveResponse> GeoMoveAsync(GeoMoveRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GeoMoveResponse>("http://www.onvif.org/ver20/ptz/wsdl/GeoMove", "http://www.onvif.org/ver20/ptz/wsdl", "GeoMove", request, () => { return new GeoMoveResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Both area values are floats and go in as height first, then width. Passing (w, h) by
		/// mistake compiles and sends swapped values.
		/// </summary>
		public Task<GeoMoveResponse> GeoMoveAsync(string ProfileToken, SO::GeoLocation Target, SO::PTZSpeed Speed, float AreaHeight, float AreaWidth, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.GeoMoveAsync(new GeoMoveRequest(ProfileToken, Target, Speed, AreaHeight, AreaWidth), cancellationToken);
		}
		
		public Task<StopResponse> StopAsync(StopRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<StopResponse>("http://www.onvif.org/ver20/ptz/wsdl/Stop", "http://www.onvif.org/ver20/ptz/wsdl", "Stop", request, () => { return new StopResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// PanTilt and Zoom are two bools in that order, so StopAsync(token, false, true) passes
		/// false for PanTilt and true for Zoom. Whatever the device makes of the flags is not
		/// decided here.
		/// </summary>
		public Task<StopResponse> StopAsync(string ProfileToken, bool PanTilt, bool Zoom, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.StopAsync(new StopRequest(ProfileToken, PanTilt, Zoom), cancellationToken);
		}
		
		public Task<GetPresetToursResponse> GetPresetToursAsync(GetPresetToursRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetPresetToursResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetPresetTours", "http://www.onvif.org/ver20/ptz/wsdl", "GetPresetTours", request, () => { return new GetPresetToursResponse(); }, cancellationToken);
		}
		
		public Task<GetPresetToursResponse> GetPresetToursAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// This call and the preset tour calls below all take ProfileToken as their first
			// argument.
			return this.GetPresetToursAsync(new GetPresetToursRequest(ProfileToken), cancellationToken);
		}
		
		public Task<GetPresetTourResponse> GetPresetTourAsync(GetPresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetPresetTourResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetPresetTour", "http://www.onvif.org/ver20/ptz/wsdl", "GetPresetTour", request, () => { return new GetPresetTourResponse(); }, cancellationToken);
		}
		
		public Task<GetPresetTourResponse> GetPresetTourAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Two string tokens are passed by position: the profile first, then the preset tour.
			return this.GetPresetTourAsync(new GetPresetTourRequest(ProfileToken, PresetTourToken), cancellationToken);
		}
		
		public Task<GetPresetTourOptionsResponse> GetPresetTourOptionsAsync(GetPresetTourOptionsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetPresetTourOptionsResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetPresetTourOptions", "http://www.onvif.org/ver20/ptz/wsdl", "GetPresetTourOptions", request, () => { return new GetPresetTourOptionsResponse(); }, cancellationToken);
		}
		
		public Task<GetPresetTourOptionsResponse> GetPresetTourOptionsAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Has the same argument order as GetPresetTourAsync, but the request type and
			// operation name differ.
			return this.GetPresetTourOptionsAsync(new GetPresetTourOptionsRequest(ProfileToken, PresetTourToken), cancellationToken);
		}
		
		public Task<CreatePresetTourResponse> CreatePresetTourAsync(CreatePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<CreatePresetTourResponse>("http://www.onvif.org/ver20/ptz/wsdl/CreatePresetTour", "http://www.onvif.org/ver20/ptz/wsdl", "CreatePresetTour", request, () => { return new CreatePresetTourResponse(); }, cancellationToken);
		}
		
		public Task<CreatePresetTourResponse> CreatePresetTourAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Only the profile token is sent. The response type comes from the factory lambda in
			// the request-object overload above.
			return this.CreatePresetTourAsync(new CreatePresetTourRequest(ProfileToken), cancellationToken);
		}
		
		public Task<ModifyPresetTourResponse> ModifyPresetTourAsync(ModifyPresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<ModifyPresetTourResponse>("http://www.onvif.org/ver20/ptz/wsdl/ModifyPresetTour", "http://www.onvif.org/ver20/ptz/wsdl", "ModifyPresetTour", request, () => { return new ModifyPresetTourResponse(); }, cancellationToken);
		}
		
		public Task<ModifyPresetTourResponse> ModifyPresetTourAsync(string ProfileToken, SO::PresetTour PresetTour, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The PresetTour object is passed by reference into the request without being checked
			// or changed here.
			return this.ModifyPresetTourAsync(new ModifyPresetTourRequest(ProfileToken, PresetTour), cancellationToken);
		}
		
		public Task<OperatePresetTourResponse> OperatePresetTourAsync(OperatePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<OperatePresetTourResponse>("http://www.onvif.org/ver20/ptz/wsdl/OperatePresetTour", "http://www.onvif.org/ver20/ptz/wsdl", "OperatePresetTour", request, () => { return new OperatePresetTourResponse(); }, cancellationToken);
		}
		
		public Task<OperatePresetTourResponse> OperatePresetTourAsync(string ProfileToken, string PresetTourToken, SO::PTZPresetTourOperation Operation, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Operation is an SO::PTZPresetTourOperation value and is forwarded unchanged, after
			// the two string tokens.
			return this.OperatePresetTourAsync(new OperatePresetTourRequest(ProfileToken, PresetTourToken, Operation), cancellationToken);
		}
		
		public Task<RemovePresetTourResponse> RemovePresetTourAsync(RemovePresetTourRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<RemovePresetTourResponse>("http://www.onvif.org/ver20/ptz/wsdl/RemovePresetTour", "http://www.onvif.org/ver20/ptz/wsdl", "RemovePresetTour", request, () => { return new RemovePresetTourResponse(); }, cancellationToken);
		}
		
		public Task<RemovePresetTourResponse> RemovePresetTourAsync(string ProfileToken, string PresetTourToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Has the same argument order as the other single preset tour calls: profile token
			// first, then preset tour token.
			return this.RemovePresetTourAsync(new RemovePresetTourRequest(ProfileToken, PresetTourToken), cancellationToken);
		}
		
		public Task<GetCompatibleConfigurationsResponse> GetCompatibleConfigurationsAsync(GetCompatibleConfigurationsRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return base.InvokeAsync<GetCompatibleConfigurationsResponse>("http://www.onvif.org/ver20/ptz/wsdl/GetCompatibleConfigurations", "http://www.onvif.org/ver20/ptz/wsdl", "GetCompatibleConfigurations", request, () => { return new GetCompatibleConfigurationsResponse(); }, cancellationToken);
		}
		
		public Task<GetCompatibleConfigurationsResponse> GetCompatibleConfigurationsAsync(string ProfileToken, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Asks for configurations compatible with the given profile token and forwards it
			// unchecked.
			return this.GetCompatibleConfigurationsAsync(new GetCompatibleConfigurationsRequest(ProfileToken), cancellationToken);
		}
		
		public Task<MoveAndStartTrackingResponse> MoveAndStartTrackingAsync(MoveAndStartTrackingRequest request, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Uses the same action string pattern as the rest, with "MoveAndStartTracking" as the
			// operation name.
			return base.InvokeAsync<MoveAndStartTrackingResponse>("http://www.onvif.org/ver20/ptz/wsdl/MoveAndStartTracking", "http://www.onvif.org/ver20/ptz/wsdl", "MoveAndStartTracking", request, () => { return new MoveAndStartTrackingResponse(); }, cancellationToken);
		}
		
		/// <summary>
		/// Seven values pass straight into MoveAndStartTrackingRequest in declared order. Two are
		/// strings (PresetToken, then ObjectID) that sit apart and are easy to confuse with named
		/// arguments missing. Any carries extra XmlElement nodes for the request, and a null or
		/// empty array is forwarded as is.
		/// </summary>
		public Task<MoveAndStartTrackingResponse> MoveAndStartTrackingAsync(string ProfileToken, string PresetToken, SO::GeoLocation GeoLocation, SO::PTZVector TargetPosition, SO::PTZSpeed Speed, string ObjectID, System.Xml.XmlElement[] Any, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return this.MoveAndStartTrackingAsync(new MoveAndStartTrackingRequest(ProfileToken, PresetToken, GeoLocation, TargetPosition, Speed, ObjectID, Any), cancellationToken);
		}
	}
}
