namespace SharpOnvifClient.Replay
{
    /// <summary>
    /// Generated SOAP action registry for WCF service client <c>ReplayPort</c>.
    /// </summary>
    public static class SoapActions
    {
        /// <summary>
        /// Action for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        public const string GetServiceCapabilities = "http://www.onvif.org/ver10/replay/wsdl/GetServiceCapabilities";

        /// <summary>
        /// Action for operation <c>GetReplayUri</c>.
        /// </summary>
        public const string GetReplayUri = "http://www.onvif.org/ver10/replay/wsdl/GetReplayUri";

        /// <summary>
        /// Action for operation <c>GetReplayConfiguration</c>.
        /// </summary>
        public const string GetReplayConfiguration = "http://www.onvif.org/ver10/replay/wsdl/GetReplayConfiguration";

        /// <summary>
        /// Action for operation <c>SetReplayConfiguration</c>.
        /// </summary>
        public const string SetReplayConfiguration = "http://www.onvif.org/ver10/replay/wsdl/SetReplayConfiguration";
    }
}
