/*
 * Holds the SOAP action string for every access-control operation the PACSPort interface exposes.
 * Each string is the access-control namespace URI followed by a slash and the operation name. A
 * transport can then label each request with the action that matches its body element.
 */
namespace SharpOnvifClient.AccessControl
{
	/// <summary>
	/// The class is public, unlike Ns, so callers outside the assembly can also read these action
	/// strings.
	/// </summary>
	public static class SoapActions
	{
		public const string GetServiceCapabilities = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities";

		public const string GetAccessPointInfo = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo";

		public const string GetAccessPointInfoList = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList";

		public const string GetAccessPoints = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPoints";

		public const string GetAccessPointList = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointList";

		public const string CreateAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/CreateAccessPoint";

		/// <summary>
		/// SetAccessPoint, CreateAccessPoint and ModifyAccessPoint are distinct actions, even
		/// though all three send one AccessPoint.
		/// </summary>
		public const string SetAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPoint";

		public const string ModifyAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyAccessPoint";

		public const string DeleteAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPoint";

		public const string SetAccessPointAuthenticationProfile = "http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPointAuthenticationProfile";

		public const string DeleteAccessPointAuthenticationProfile = "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPointAuthenticationProfile";

		public const string GetAreaInfo = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo";

		public const string GetAreaInfoList = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList";

		public const string GetAreas = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreas";

		public const string GetAreaList = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaList";

		public const string CreateArea = "http://www.onvif.org/ver10/accesscontrol/wsdl/CreateArea";

		/// <summary>
		/// SetArea likewise has its own action, separate from CreateArea and ModifyArea.
		/// </summary>
		public const string SetArea = "http://www.onvif.org/ver10/accesscontrol/wsdl/SetArea";

		public const string ModifyArea = "http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyArea";

		public const string DeleteArea = "http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteArea";

		public const string GetAccessPointState = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState";

		public const string EnableAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint";

		public const string DisableAccessPoint = "http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint";

		/// <summary>
		/// ExternalAuthorization is the action under which a Decision value travels to the device.
		/// </summary>
		public const string ExternalAuthorization = "http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization";

		public const string Feedback = "http://www.onvif.org/ver10/accesscontrol/wsdl/Feedback";
	}
}
