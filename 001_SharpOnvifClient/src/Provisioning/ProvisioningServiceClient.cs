/*
 * A client for the ONVIF provisioning service. Each operation packages a request object and hands
 * it to InvokeAsync together with the SOAP action URI, the service namespace, the operation
 * element name and a factory that creates the empty response to deserialise into. Convenience
 * overloads take the request's fields as arguments, build the request and forward it to the
 * overload that takes a request, so each operation funnels through a single InvokeAsync call.
 * Element types in replies are resolved through ResolveXmlType.
 */
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;
using System.Threading;
using System.Threading.Tasks;

namespace SharpOnvifClient.Provisioning
{
	public class ProvisioningServiceClient : SoapClientBase, ProvisioningService
	{
		/// <summary>
		/// Builds default OnvifClientSettings. The next constructor passes a user name and password
		/// into the settings, and the third takes any IClientSettings directly.
		/// </summary>
		public ProvisioningServiceClient(string endpointUri) : base(endpointUri, new OnvifClientSettings()) { }
		public ProvisioningServiceClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password)) { }
		public ProvisioningServiceClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings) { }

		/// <summary>
		/// Overrides the base hook that maps an element's namespace and name to an XmlContract
		/// instance, delegating wholly to XmlTypeFactory.Create.
		/// </summary>
		protected override XmlContract ResolveXmlType(string ns, string name)
		{
			return XmlTypeFactory.Create(ns, name);
		}

		#region METHOD SYNCHRONIZATION :: GENERATED CODE
		/// <summary>
		/// The action URI is the namespace plus the operation name. The lambda supplies a fresh
		/// GetServiceCapabilitiesResponse on each call, so no response object is shared between
		/// concurrent requests.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/provisioning/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/provisioning/wsdl", "GetServiceCapabilities", request, () => { return new GetServiceCapabilitiesResponse(); }, cancellationToken);
		}

		/// <summary>
		/// Sends a GetServiceCapabilitiesRequest with no content. The token defaults to none, so
		/// the call can only be cancelled when a token is passed.
		/// </summary>
		public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
			return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken); 
		}
		
		public Task<PanMoveResponse> PanMoveAsync(PanMoveRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<PanMoveResponse>("http://www.onvif.org/ver10/provisioning/wsdl/PanMove", "http://www.onvif.org/ver10/provisioning/wsdl", "PanMove", request, () => { return new PanMoveResponse(); }, cancellationToken);
		}

		/// <summary>
		/// Timeout passes through as text without any check, so it should already be an xs:duration
		/// such as PT5S; the request turns Direction into text when it is written.
		/// </summary>
		public Task<PanMoveResponse> PanMoveAsync(string VideoSource, PanDirection Direction, string Timeout, CancellationToken cancellationToken = default(CancellationToken)) {
			return PanMoveAsync(new PanMoveRequest(VideoSource, Direction, Timeout), cancellationToken); 
		}

		public Task<TiltMoveResponse> TiltMoveAsync(TiltMoveRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<TiltMoveResponse>("http://www.onvif.org/ver10/provisioning/wsdl/TiltMove", "http://www.onvif.org/ver10/provisioning/wsdl", "TiltMove", request, () => { return new TiltMoveResponse(); }, cancellationToken);
		}

		public Task<TiltMoveResponse> TiltMoveAsync(string VideoSource, TiltDirection Direction, string Timeout, CancellationToken cancellationToken = default(CancellationToken)) {
			return TiltMoveAsync(new TiltMoveRequest(VideoSource, Direction, Timeout), cancellationToken); 
		}

		public Task<ZoomMoveResponse> ZoomMoveAsync(ZoomMoveRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<ZoomMoveResponse>("http://www.onvif.org/ver10/provisioning/wsdl/ZoomMove", "http://www.onvif.org/ver10/provisioning/wsdl", "ZoomMove", request, () => { return new ZoomMoveResponse(); }, cancellationToken);
		}

		public Task<ZoomMoveResponse> ZoomMoveAsync(string VideoSource, ZoomDirection Direction, string Timeout, CancellationToken cancellationToken = default(CancellationToken)) {
			return ZoomMoveAsync(new ZoomMoveRequest(VideoSource, Direction, Timeout), cancellationToken); 
		}

		public Task<RollMoveResponse> RollMoveAsync(RollMoveRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<RollMoveResponse>("http://www.onvif.org/ver10/provisioning/wsdl/RollMove", "http://www.onvif.org/ver10/provisioning/wsdl", "RollMove", request, () => { return new RollMoveResponse(); }, cancellationToken);
		}

		public Task<RollMoveResponse> RollMoveAsync(string VideoSource, RollDirection Direction, string Timeout, CancellationToken cancellationToken = default(CancellationToken)) {
			return RollMoveAsync(new RollMoveRequest(VideoSource, Direction, Timeout), cancellationToken); 
		}

		public Task<FocusMoveResponse> FocusMoveAsync(FocusMoveRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<FocusMoveResponse>("http://www.onvif.org/ver10/provisioning/wsdl/FocusMove", "http://www.onvif.org/ver10/provisioning/wsdl", "FocusMove", request, () => { return new FocusMoveResponse(); }, cancellationToken);
		}

		public Task<FocusMoveResponse> FocusMoveAsync(string VideoSource, FocusDirection Direction, string Timeout, CancellationToken cancellationToken = default(CancellationToken)) {
			return FocusMoveAsync(new FocusMoveRequest(VideoSource, Direction, Timeout), cancellationToken); 
		}

		/// <summary>
		/// Follows the same shape as the move operations, and the overload below builds the request
		/// from the video source token alone.
		/// </summary>
		public Task<StopResponse> StopAsync(StopRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<StopResponse>("http://www.onvif.org/ver10/provisioning/wsdl/Stop", "http://www.onvif.org/ver10/provisioning/wsdl", "Stop", request, () => { return new StopResponse(); }, cancellationToken);
		}

		public Task<StopResponse> StopAsync(string VideoSource, CancellationToken cancellationToken = default(CancellationToken)) {
			return StopAsync(new StopRequest(VideoSource), cancellationToken); 
		}

		/// <summary>
		/// The action URI and element name are passed separately: here the action is .../Usage and
		/// the element is GetUsage, and each is sent exactly as written.
		/// </summary>
		public Task<GetUsageResponse> GetUsageAsync(GetUsageRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
			return this.InvokeAsync<GetUsageResponse>("http://www.onvif.org/ver10/provisioning/wsdl/Usage", "http://www.onvif.org/ver10/provisioning/wsdl", "GetUsage", request, () => { return new GetUsageResponse(); }, cancellationToken);
		}

		/// <summary>
		/// Wraps the video source token in a GetUsageRequest; the returned GetUsageResponse holds
		/// the result in its Usage property.
		/// </summary>
		public Task<GetUsageResponse> GetUsageAsync(string VideoSource, CancellationToken cancellationToken = default(CancellationToken)) {
			return GetUsageAsync(new GetUsageRequest(VideoSource), cancellationToken); 
		}

		#endregion
	}
}
