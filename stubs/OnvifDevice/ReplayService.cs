// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The replay service: replay URIs for the recording service's recordings and the replay
    /// session timeout.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trp = "http://www.onvif.org/ver10/replay/wsdl";

        private string replaySessionTimeout = "PT1M";

        private void AddReplayService()
        {
            AddService("replay_service", Trp, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetReplayUri"] = request =>
                {
                    // Only the transport protocol is read, and the requested Stream type (unicast
                    // or multicast) is ignored, whereas the ONVIF replay service answers for the
                    // stream setup it is given.
                    string protocol = request.Element(Trp + "StreamSetup")?.Element(Tt + "Transport")?.Element(Tt + "Protocol")?.Value;
                    string recording = FindRecording(request.Element(Trp + "RecordingToken")?.Value).Token;
                    return new XElement(Trp + "GetReplayUriResponse", new XElement(Trp + "Uri",
                        (protocol == "HTTP" ? "http" : "rtsp") + "://" + new Uri(BaseUri).Authority + "/replay/" + recording));
                },
                ["GetReplayConfiguration"] = _ => new XElement(Trp + "GetReplayConfigurationResponse",
                    new XElement(Trp + "Configuration", new XElement(Tt + "SessionTimeout", replaySessionTimeout))),
                ["SetReplayConfiguration"] = request =>
                {
                    string timeout = request.Element(Trp + "Configuration")?.Element(Tt + "SessionTimeout")?.Value;
                    CheckDuration(timeout, "The session timeout");
                    replaySessionTimeout = timeout;
                    return new XElement(Trp + "SetReplayConfigurationResponse");
                },
                ["GetServiceCapabilities"] = _ => new XElement(Trp + "GetServiceCapabilitiesResponse", new XElement(Trp + "Capabilities",
                    new XAttribute("ReversePlayback", false), new XAttribute("RTP_RTSP_TCP", true))),
            });
        }
    }
}
