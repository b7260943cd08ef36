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

        private void AddDeviceIOService()
        {
            AddService("deviceio_service", Tmd, new Dictionary<string, Func<XElement, XElement>>
            {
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
                    port.Type = configuration.Attribute("type")?.Value ?? port.Type;
                    port.BaudRate = configuration.Element(Tmd + "BaudRate")?.Value ?? port.BaudRate;
                    port.ParityBit = configuration.Element(Tmd + "ParityBit")?.Value ?? port.ParityBit;
                    port.CharacterLength = configuration.Element(Tmd + "CharacterLength")?.Value ?? port.CharacterLength;
                    port.StopBit = configuration.Element(Tmd + "StopBit")?.Value ?? port.StopBit;
                    return new XElement(Tmd + "SetSerialPortConfigurationResponse");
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
            });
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
