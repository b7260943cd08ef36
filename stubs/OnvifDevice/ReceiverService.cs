// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The receiver service: receivers of RTSP streams with their configuration and connection
    /// mode. An auto-connecting receiver is connected while an active recording job records from it.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trv = "http://www.onvif.org/ver10/receiver/wsdl";

        private const int MaxReceivers = 4;

        // Receiver token → its configuration (Mode, MediaUri, StreamSetup).
        private readonly Dictionary<string, XElement[]> receivers = new Dictionary<string, XElement[]>();
        private int receiverCount;

        private void AddReceiverService()
        {
            AddService("receiver_service", Trv, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetReceivers"] = _ => new XElement(Trv + "GetReceiversResponse", receivers.Keys.Select(token => ReceiverXml(Trv + "Receivers", token))),
                ["GetReceiver"] = request => new XElement(Trv + "GetReceiverResponse", ReceiverXml(Trv + "Receiver", FindReceiver(request))),
                ["CreateReceiver"] = request =>
                {
                    XElement[] configuration = ReceiverConfiguration(request);
                    if (receivers.Count == MaxReceivers)
                    {
                        throw new DeviceFault("CapabilityViolated", "No more receivers can be created.");
                    }
                    string token = "Receiver_" + ++receiverCount;
                    receivers.Add(token, configuration);
                    return new XElement(Trv + "CreateReceiverResponse", ReceiverXml(Trv + "Receiver", token));
                },
                ["DeleteReceiver"] = request =>
                {
                    receivers.Remove(FindReceiver(request));
                    return new XElement(Trv + "DeleteReceiverResponse");
                },
                ["ConfigureReceiver"] = request =>
                {
                    string token = FindReceiver(request);
                    receivers[token] = ReceiverConfiguration(request);
                    return new XElement(Trv + "ConfigureReceiverResponse");
                },
                ["SetReceiverMode"] = request =>
                {
                    string token = FindReceiver(request);
                    receivers[token].First(e => e.Name == Tt + "Mode").Value = ReceiverMode(request.Element(Trv + "Mode")?.Value);
                    return new XElement(Trv + "SetReceiverModeResponse");
                },
                ["GetReceiverState"] = request =>
                {
                    string token = FindReceiver(request);
                    string mode = receivers[token].First(e => e.Name == Tt + "Mode").Value;
                    // The stub never opens an RTSP connection. The reported state comes only from
                    // the receiver's mode and from whether an active recording job names this
                    // receiver as a source, and AutoCreated is always false. A real device reports
                    // the state of its actual connection instead.
                    bool recorded = recordingJobs.Any(j => j.Mode == "Active" && j.Configuration.Any(e => e.Name == Tt + "Source"
                        && e.Element(Tt + "SourceToken")?.Element(Tt + "Token")?.Value == token));
                    return new XElement(Trv + "GetReceiverStateResponse", new XElement(Trv + "ReceiverState",
                        new XElement(Tt + "State", mode == "AlwaysConnect" || (mode == "AutoConnect" && recorded) ? "Connected" : "NotConnected"),
                        new XElement(Tt + "AutoCreated", false)));
                },
                ["GetServiceCapabilities"] = _ => new XElement(Trv + "GetServiceCapabilitiesResponse", new XElement(Trv + "Capabilities",
                    new XAttribute("RTP_Multicast", false), new XAttribute("RTP_TCP", true), new XAttribute("RTP_RTSP_TCP", true), new XAttribute("SupportedReceivers", MaxReceivers))),
            });
        }

        private XElement ReceiverXml(XName name, string token)
        {
            return new XElement(name, new XElement(Tt + "Token", token), new XElement(Tt + "Configuration", receivers[token]));
        }

        private string FindReceiver(XElement request)
        {
            string token = request.Element(Trv + "ReceiverToken")?.Value;
            return token != null && receivers.ContainsKey(token) ? token : throw new DeviceFault("UnknownToken", "The requested receiver token does not exist.");
        }

        private static XElement[] ReceiverConfiguration(XElement request)
        {
            XElement[] configuration = Children(request, Trv + "Configuration");
            ReceiverMode(configuration.FirstOrDefault(e => e.Name == Tt + "Mode")?.Value);
            return configuration;
        }

        private static string ReceiverMode(string mode)
        {
            return mode is "AutoConnect" or "AlwaysConnect" or "NeverConnect" ? mode
                : throw new DeviceFault("InvalidArgVal", "A receiver's mode is AutoConnect, AlwaysConnect or NeverConnect.");
        }
    }
}
