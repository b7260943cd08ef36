// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The device IO service: the device service's relay outputs, two digital inputs, one serial
    /// port that loops back what it is sent, one video output, and the audio source and output.
    /// The video source, the video output and the audio source and output each have one
    /// configuration, kept as the last Set sent it; all but the video output's are media's.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tmd = "http://www.onvif.org/ver10/deviceIO/wsdl";

        private const string AudioSourceToken = "AudioSource_1";
        private const string AudioOutputToken = "AudioOutput_1";
        private const string VideoOutputToken = "VideoOutput_1";

        // Digital inputs by token: their idle state, "closed" or "open".
        private readonly Dictionary<string, string> digitalInputs = new Dictionary<string, string>
        {
            ["DigitalInput_1"] = "closed",
            ["DigitalInput_2"] = "open",
        };

        private sealed class SerialPortSettings
        {
            public string Type = "RS485HalfDuplex", BaudRate = "9600", ParityBit = "None", CharacterLength = "8", StopBit = "1";
        }

        private readonly Dictionary<string, SerialPortSettings> serialPorts = new Dictionary<string, SerialPortSettings>
        {
            ["SerialPort_1"] = new SerialPortSettings(),
        };

        // The video output's configuration; those of the video source, audio source and audio
        // output are media's.
        private XElement videoOutputConfiguration = new XElement(Tt + "VideoOutputConfiguration", new XAttribute("token", "VideoOutputConfig_1"),
            new XElement(Tt + "Name", "VideoOutput"),
            new XElement(Tt + "UseCount", 1),
            new XElement(Tt + "OutputToken", VideoOutputToken));

        private void AddDeviceIOService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tmd + "GetServiceCapabilitiesResponse", new XElement(Tmd + "Capabilities",
                    new XAttribute("VideoSources", 1), new XAttribute("VideoOutputs", 1), new XAttribute("AudioSources", 1), new XAttribute("AudioOutputs", 1),
                    new XAttribute("RelayOutputs", relays.Count), new XAttribute("SerialPorts", serialPorts.Count),
                    new XAttribute("DigitalInputs", digitalInputs.Count), new XAttribute("DigitalInputOptions", "true"))),
                [(Tds + "GetRelayOutputs").ToString()] = _ => new XElement(Tds + "GetRelayOutputsResponse",
                    relays.Select(r => new XElement(Tds + "RelayOutputs", RelayOutputContent(r.Key)))),
                ["SetRelayOutputSettings"] = request =>
                {
                    XElement relay = request.Element(Tmd + "RelayOutput");
                    SetRelaySettings(relay?.Attribute("token")?.Value, relay?.Element(Tt + "Properties"));
                    return new XElement(Tmd + "SetRelayOutputSettingsResponse");
                },
                [(Tds + "SetRelayOutputState").ToString()] = request =>
                {
                    SetRelayState(request.Element(Tds + "RelayOutputToken")?.Value, request.Element(Tds + "LogicalState")?.Value);
                    return new XElement(Tds + "SetRelayOutputStateResponse");
                },
                ["GetRelayOutputOptions"] = request =>
                {
                    string token = request.Element(Tmd + "RelayOutputToken")?.Value;
                    if (token != null)
                    {
                        FindRelay(token);
                    }
                    IEnumerable<string> tokens = token == null ? relays.Keys : new[] { token };
                    // Every relay gets the same fixed modes, delay times and discrete flag. A real
                    // device reports what each of its own relays can do.
                    return new XElement(Tmd + "GetRelayOutputOptionsResponse", tokens.Select(t => new XElement(Tmd + "RelayOutputOptions",
                        new XAttribute("token", t),
                        new XElement(Tmd + "Mode", "Monostable"),
                        new XElement(Tmd + "Mode", "Bistable"),
                        new XElement(Tmd + "DelayTimes", "1 5 10"),
                        new XElement(Tmd + "Discrete", "true"))));
                },
                ["GetDigitalInputs"] = _ => new XElement(Tmd + "GetDigitalInputsResponse",
                    digitalInputs.Select(d => new XElement(Tmd + "DigitalInputs", new XAttribute("token", d.Key), new XAttribute("IdleState", d.Value)))),
                ["SetDigitalInputConfigurations"] = SetDigitalInputConfigurations,
                ["GetDigitalInputConfigurationOptions"] = request =>
                {
                    string token = request.Element(Tmd + "Token")?.Value;
                    if (token != null && !digitalInputs.ContainsKey(token))
                    {
                        throw new DeviceFault("InvalidArgVal", "Unknown digital input token: " + token + ".");
                    }
                    // The same two idle states are offered for any input. A request that names no
                    // token gets them too.
                    return new XElement(Tmd + "GetDigitalInputConfigurationOptionsResponse",
                        new XElement(Tmd + "DigitalInputOptions", new XElement(Tmd + "IdleState", "closed"), new XElement(Tmd + "IdleState", "open")));
                },
                ["GetSerialPorts"] = _ => new XElement(Tmd + "GetSerialPortsResponse",
                    serialPorts.Keys.Select(t => new XElement(Tmd + "SerialPort", new XAttribute("token", t)))),
                ["GetSerialPortConfiguration"] = request =>
                {
                    string token = request.Element(Tmd + "SerialPortToken")?.Value;
                    SerialPortSettings port = FindSerialPort(token);
                    return new XElement(Tmd + "GetSerialPortConfigurationResponse", new XElement(Tmd + "SerialPortConfiguration",
                        new XAttribute("token", token), new XAttribute("type", port.Type),
                        new XElement(Tmd + "BaudRate", port.BaudRate),
                        new XElement(Tmd + "ParityBit", port.ParityBit),
                        new XElement(Tmd + "CharacterLength", port.CharacterLength),
                        new XElement(Tmd + "StopBit", port.StopBit)));
                },
                ["SetSerialPortConfiguration"] = request =>
                {
                    XElement configuration = request.Element(Tmd + "SerialPortConfiguration");
                    SerialPortSettings port = FindSerialPort(configuration?.Attribute("token")?.Value);
                    // Each value sent is stored as it comes, with no check against the option
                    // lists that GetSerialPortConfigurationOptions reports. A real device refuses
                    // a setting its port cannot take.
                    port.Type = configuration.Attribute("type")?.Value ?? port.Type;
                    port.BaudRate = configuration.Element(Tmd + "BaudRate")?.Value ?? port.BaudRate;
                    port.ParityBit = configuration.Element(Tmd + "ParityBit")?.Value ?? port.ParityBit;
                    port.CharacterLength = configuration.Element(Tmd + "CharacterLength")?.Value ?? port.CharacterLength;
                    port.StopBit = configuration.Element(Tmd + "StopBit")?.Value ?? port.StopBit;
                    return new XElement(Tmd + "SetSerialPortConfigurationResponse");
                },
                ["GetSerialPortConfigurationOptions"] = request =>
                {
                    string token = request.Element(Tmd + "SerialPortToken")?.Value;
                    FindSerialPort(token);
                    XElement List(string name, XNamespace itemNs, params object[] items) => new XElement(Tmd + name, items.Select(i => new XElement(itemNs + "Items", i)));
                    return new XElement(Tmd + "GetSerialPortConfigurationOptionsResponse", new XElement(Tmd + "SerialPortOptions", new XAttribute("token", token),
                        List("BaudRateList", Tt, 9600, 19200, 38400, 57600, 115200),
                        List("ParityBitList", Tmd, "None", "Even", "Odd"),
                        List("CharacterLengthList", Tt, 7, 8),
                        List("StopBitList", Tt, 1, 2)));
                },
                ["SendReceiveSerialCommand"] = request =>
                {
                    FindSerialPort(request.Element(Tmd + "Token")?.Value);
                    XElement sent = request.Element(Tmd + "SerialData")?.Elements().FirstOrDefault(e => e.Name == Tmd + "Binary" || e.Name == Tmd + "String")
                        ?? throw new DeviceFault("InvalidArgVal", "No serial data to send.");
                    return new XElement(Tmd + "SendReceiveSerialCommandResponse", new XElement(Tmd + "SerialData", new XElement(sent.Name, sent.Value)));
                },
                ["GetVideoOutputs"] = _ => new XElement(Tmd + "GetVideoOutputsResponse",
                    new XElement(Tmd + "VideoOutputs", new XAttribute("token", VideoOutputToken),
                        new XElement(Tt + "Layout",
                            new XElement(Tt + "PaneLayout",
                                new XElement(Tt + "Pane", "Pane_1"),
                                new XElement(Tt + "Area", new XAttribute("bottom", -1), new XAttribute("top", 1), new XAttribute("right", 1), new XAttribute("left", -1)))),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)),
                        new XElement(Tt + "RefreshRate", 60),
                        new XElement(Tt + "AspectRatio", 1.78))),
                ["GetAudioOutputs"] = _ => new XElement(Tmd + "GetAudioOutputsResponse", new XElement(Tmd + "Token", AudioOutputToken)),
                ["GetAudioSources"] = _ => new XElement(Tmd + "GetAudioSourcesResponse", new XElement(Tmd + "Token", AudioSourceToken)),
                ["GetVideoSources"] = _ => new XElement(Tmd + "GetVideoSourcesResponse", new XElement(Tmd + "Token", VideoSourceToken)),
            };
            foreach (var (kind, token, optionsName) in new[]
            {
                ("VideoSource", VideoSourceToken, "VideoSourceConfigurationOptions"),
                ("VideoOutput", VideoOutputToken, "VideoOutputConfigurationOptions"),
                ("AudioSource", AudioSourceToken, "AudioSourceOptions"),
                ("AudioOutput", AudioOutputToken, "AudioOutputOptions"),
            })
            {
                MediaKind mediaKind = MediaKinds.FirstOrDefault(k => k.Name == kind);
                XElement Stored() => mediaKind == null ? videoOutputConfiguration : mediaConfigurations.First(c => KindOf(c) == mediaKind);
                operations["Get" + kind + "Configuration"] = request =>
                {
                    IOToken(request, kind, token);
                    XName name = Tmd + (kind + "Configuration");
                    return new XElement(Tmd + ("Get" + kind + "ConfigurationResponse"), mediaKind == null ? new XElement(Stored()) { Name = name } : ConfigurationXml(Stored(), name, false));
                };
                operations["Set" + kind + "Configuration"] = request =>
                {
                    XElement configuration = request.Element(Tmd + "Configuration");
                    if ((string)configuration?.Attribute("token") != (string)Stored().Attribute("token"))
                    {
                        throw new DeviceFault("InvalidArgVal", "The requested configuration does not exist.", "NoConfig");
                    }
                    if (configuration.Element(Tt + (kind.EndsWith("Source") ? "SourceToken" : "OutputToken"))?.Value != token)
                    {
                        throw new DeviceFault("InvalidArgVal", "The configuration is for no " + kind + " of the device.", "ConfigModify");
                    }
                    if (mediaKind == null)
                    {
                        videoOutputConfiguration = new XElement(configuration) { Name = Tt + "VideoOutputConfiguration" };
                    }
                    else
                    {
                        SetConfiguration(configuration, mediaKind, false);
                    }
                    return new XElement(Tmd + ("Set" + kind + "ConfigurationResponse"));
                };
                operations["Get" + kind + "ConfigurationOptions"] = request =>
                {
                    IOToken(request, kind, token);
                    // The video output's options are an empty element, while a real device lists
                    // the settings its output supports.
                    return new XElement(Tmd + ("Get" + kind + "ConfigurationOptionsResponse"),
                        mediaKind == null ? new XElement(Tmd + optionsName) : ConfigurationOptions(mediaKind, Tmd + optionsName, false));
                };
            }
            AddService("deviceio_service", Tmd, operations);
        }

        /// <summary>
        /// The request must name the one input or output of its kind by its token element, such as
        /// VideoSourceToken.
        /// </summary>
        private static void IOToken(XElement request, string kind, string token)
        {
            if (request.Element(Tmd + (kind + "Token"))?.Value != token)
            {
                throw new DeviceFault("InvalidArgVal", "The requested " + kind + " does not exist.", "No" + kind);
            }
        }

        private SerialPortSettings FindSerialPort(string token)
        {
            return token != null && serialPorts.TryGetValue(token, out SerialPortSettings port)
                ? port
                : throw new DeviceFault("InvalidArgVal", "Unknown serial port token: " + token + ".");
        }

        /// <summary>
        /// Takes every input's idle state, or none when one token is unknown or one state is not
        /// "closed" or "open".
        /// </summary>
        private XElement SetDigitalInputConfigurations(XElement request)
        {
            var inputs = request.Elements(Tmd + "DigitalInputs").Select(e => (Token: e.Attribute("token")?.Value, IdleState: e.Attribute("IdleState")?.Value)).ToList();
            if (inputs.Any(i => i.Token == null || !digitalInputs.ContainsKey(i.Token) || i.IdleState is not ("closed" or "open")))
            {
                throw new DeviceFault("InvalidArgVal", "Unknown digital input or idle state.");
            }
            foreach (var input in inputs)
            {
                digitalInputs[input.Token] = input.IdleState;
            }
            return new XElement(Tmd + "SetDigitalInputConfigurationsResponse");
        }
    }
}
