// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The media service (ver10): profiles, the sources, one configuration of each kind, their
    /// options, OSDs, video source modes, stream and snapshot URIs. Its profiles, configurations
    /// and OSDs are shared with media2, and its profiles and their PTZ and analytics
    /// configurations with PTZ and analytics.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";

        private const string VideoSourceToken = "VideoSource_1";
        private const string VideoSourceConfigurationToken = "VideoSourceConfig_1";
        private const string PtzConfigurationToken = "PTZConfig_1";
        private const int MaxProfiles = 8;

        /// <summary>
        /// A kind of configuration: the name the media operations give it (Get{Name}Configurations;
        /// none for a kind media lacks), the name media2 gives it in its operations, profiles and
        /// configuration references, and the tt: types of its media and media2 forms (the same
        /// type for every kind but the encoders).
        /// </summary>
        private sealed record MediaKind(string Name, string Media2Name, string Type, string Type2);

        private static readonly MediaKind VideoSourceKind = new MediaKind("VideoSource", "VideoSource", "VideoSourceConfiguration", "VideoSourceConfiguration");
        private static readonly MediaKind VideoEncoderKind = new MediaKind("VideoEncoder", "VideoEncoder", "VideoEncoderConfiguration", "VideoEncoder2Configuration");
        private static readonly MediaKind AudioEncoderKind = new MediaKind("AudioEncoder", "AudioEncoder", "AudioEncoderConfiguration", "AudioEncoder2Configuration");
        private static readonly MediaKind VideoAnalyticsKind = new MediaKind("VideoAnalytics", "Analytics", "VideoAnalyticsConfiguration", "VideoAnalyticsConfiguration");
        private static readonly MediaKind PtzKind = new MediaKind("PTZ", "PTZ", "PTZConfiguration", "PTZConfiguration");

        // In the order of a profile's configurations; the last two of the profile kinds go in a
        // media profile's Extension. The multicast audio decoder kind is media2's and in no profile.
        private static readonly MediaKind[] MediaKinds =
        {
            VideoSourceKind,
            new MediaKind("AudioSource", "AudioSource", "AudioSourceConfiguration", "AudioSourceConfiguration"),
            VideoEncoderKind,
            AudioEncoderKind,
            VideoAnalyticsKind,
            PtzKind,
            new MediaKind("Metadata", "Metadata", "MetadataConfiguration", "MetadataConfiguration"),
            new MediaKind("AudioOutput", "AudioOutput", "AudioOutputConfiguration", "AudioOutputConfiguration"),
            new MediaKind("AudioDecoder", "AudioDecoder", "AudioDecoderConfiguration", "AudioDecoderConfiguration"),
            new MediaKind(null, "MulticastAudioDecoder", "MulticastAudioDecoderConfiguration", "MulticastAudioDecoderConfiguration"),
        };

        // What the encoders offer: video encodings by their media2 names (media has JPEG and H264
        // of them) with the profiles each takes, the resolutions, and the audio encodings by their
        // media and media2 names. Bitrates are in kbit/s, sample rates in kHz.
        private static readonly (string Encoding, string[] Profiles)[] VideoEncodings =
        {
            ("JPEG", new string[0]), ("H264", new[] { "Baseline", "Main", "High" }), ("H265", new[] { "Main" }),
        };
        private static readonly (int Width, int Height)[] VideoResolutions = { (1920, 1080), (1280, 720), (640, 360) };
        private static readonly (string Encoding, string Encoding2)[] AudioEncodings = { ("AAC", "MP4A-LATM"), ("G711", "PCMU") };
        private static readonly int[] AudioBitrates = { 32, 64 };
        private static readonly int[] AudioSampleRates = { 8, 16 };
        private static readonly (string Token, int Width, int Height, float Framerate)[] VideoSourceModes =
        {
            ("VideoSourceMode_1", 1920, 1080, 25), ("VideoSourceMode_2", 1280, 720, 50),
        };

        /// <summary>
        /// A profile names its configurations by kind and token.
        /// </summary>
        private sealed class MediaProfile
        {
            public string Token;
            public string Name;
            public bool Fixed;
            public Dictionary<MediaKind, string> Configurations = new Dictionary<MediaKind, string>();
        }

        private readonly List<MediaProfile> profiles = new List<MediaProfile>
        {
            new MediaProfile
            {
                Token = "Profile_1", Name = "MainStream", Fixed = true,
                Configurations = new Dictionary<MediaKind, string>
                {
                    [VideoSourceKind] = VideoSourceConfigurationToken, [VideoEncoderKind] = "VideoEncoderConfig_1",
                    [VideoAnalyticsKind] = AnalyticsConfigurationToken, [PtzKind] = PtzConfigurationToken,
                },
            },
        };

        // Each configuration as it was last set, in the media or media2 form it came in (its
        // element name is its tt: type), with its token. UseCount is given when it is read; the
        // PTZ configuration is the PTZ service's and the analytics modules and rules the analytics
        // service's, so only their tokens and names are kept here.
        private readonly List<XElement> mediaConfigurations = new List<XElement>
        {
            new XElement(Tt + "VideoSourceConfiguration", new XAttribute("token", VideoSourceConfigurationToken),
                new XElement(Tt + "Name", "MainSource"),
                new XElement(Tt + "UseCount", 0),
                new XElement(Tt + "SourceToken", VideoSourceToken),
                new XElement(Tt + "Bounds", new XAttribute("x", 0), new XAttribute("y", 0), new XAttribute("width", 1920), new XAttribute("height", 1080))),
            new XElement(Tt + "AudioSourceConfiguration", new XAttribute("token", "AudioSourceConfig_1"),
                new XElement(Tt + "Name", "MainAudioSource"),
                new XElement(Tt + "UseCount", 0),
                new XElement(Tt + "SourceToken", AudioSourceToken)),
            new XElement(Tt + "VideoEncoder2Configuration", new XAttribute("token", "VideoEncoderConfig_1"), new XAttribute("GovLength", 50), new XAttribute("Profile", "Main"),
                new XElement(Tt + "Name", "MainEncoder"),
                new XElement(Tt + "UseCount", 0),
                new XElement(Tt + "Encoding", "H264"),
                new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)),
                new XElement(Tt + "RateControl", new XElement(Tt + "FrameRateLimit", 25), new XElement(Tt + "BitrateLimit", 4096)),
                MulticastXml(),
                new XElement(Tt + "Quality", 5)),
            new XElement(Tt + "AudioEncoder2Configuration", new XAttribute("token", "AudioEncoderConfig_1"),
                new XElement(Tt + "Name", "MainAudioEncoder"),
                new XElement(Tt + "UseCount", 0),
                new XElement(Tt + "Encoding", "PCMU"),
                MulticastXml(),
                new XElement(Tt + "Bitrate", 64),
                new XElement(Tt + "SampleRate", 8)),
            new XElement(Tt + "VideoAnalyticsConfiguration", new XAttribute("token", AnalyticsConfigurationToken),
                new XElement(Tt + "Name", "MainAnalytics"),
                new XElement(Tt + "UseCount", 0)),
            new XElement(Tt + "PTZConfiguration", new XAttribute("token", PtzConfigurationToken)),
            new XElement(Tt + "MetadataConfiguration", new XAttribute("token", "MetadataConfig_1"),
                new XElement(Tt + "Name", "MainMetadata"),
                new XElement(Tt + "UseCount", 0),
                MulticastXml(),
                new XElement(Tt + "SessionTimeout", "PT60S")),
            new XElement(Tt + "AudioOutputConfiguration", new XAttribute("token", "AudioOutputConfig_1"),
                new XElement(Tt + "Name", "MainAudioOutput"),
                new XElement(Tt + "UseCount", 0),
                new XElement(Tt + "OutputToken", AudioOutputToken),
                new XElement(Tt + "SendPrimacy", "www.onvif.org/ver20/HalfDuplex/Auto"),
                new XElement(Tt + "OutputLevel", 50)),
            new XElement(Tt + "AudioDecoderConfiguration", new XAttribute("token", "AudioDecoderConfig_1"),
                new XElement(Tt + "Name", "MainAudioDecoder"),
                new XElement(Tt + "UseCount", 0)),
            new XElement(Tt + "MulticastAudioDecoderConfiguration", new XAttribute("token", "MulticastAudioDecoderConfig_1"),
                new XElement(Tt + "Name", "MulticastAudioDecoder"),
                new XElement(Tt + "UseCount", 0),
                MulticastXml(),
                new XElement(Tt + "Encoding", "PCMU"),
                new XElement(Tt + "Bitrate", 64),
                new XElement(Tt + "SampleRate", 8)),
        };

        // The OSDs of media and media2 as tt:OSDConfiguration, each with its token.
        private readonly List<XElement> osds = new List<XElement>();
        private int osdCount;
        private string videoSourceMode = VideoSourceModes[0].Token;

        private void AddMediaService()
        {
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Trt + "GetServiceCapabilitiesResponse", new XElement(Trt + "Capabilities",
                    new XAttribute("SnapshotUri", true), new XAttribute("Rotation", false), new XAttribute("VideoSourceMode", true),
                    new XAttribute("OSD", true), new XAttribute("TemporaryOSDText", false), new XAttribute("EXICompression", false),
                    new XElement(Trt + "ProfileCapabilities", new XAttribute("MaximumNumberOfProfiles", MaxProfiles)),
                    new XElement(Trt + "StreamingCapabilities", new XAttribute("RTPMulticast", true), new XAttribute("RTP_TCP", true),
                        new XAttribute("RTP_RTSP_TCP", true), new XAttribute("NonAggregateControl", false), new XAttribute("NoRTSPStreaming", false)))),
                ["GetProfiles"] = _ => new XElement(Trt + "GetProfilesResponse", profiles.Select(p => MediaProfileXml(Trt + "Profiles", p))),
                ["GetProfile"] = request => new XElement(Trt + "GetProfileResponse",
                    MediaProfileXml(Trt + "Profile", FindProfile(request.Element(Trt + "ProfileToken")?.Value))),
                ["CreateProfile"] = request => new XElement(Trt + "CreateProfileResponse",
                    MediaProfileXml(Trt + "Profile", NewProfile(request.Element(Trt + "Token")?.Value, request.Element(Trt + "Name")?.Value))),
                ["DeleteProfile"] = request =>
                {
                    DeleteProfile(request.Element(Trt + "ProfileToken")?.Value);
                    return new XElement(Trt + "DeleteProfileResponse");
                },
                ["GetVideoSources"] = _ => new XElement(Trt + "GetVideoSourcesResponse",
                    new XElement(Trt + "VideoSources", new XAttribute("token", VideoSourceToken),
                        new XElement(Tt + "Framerate", 25),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)))),
                ["GetAudioSources"] = _ => new XElement(Trt + "GetAudioSourcesResponse",
                    new XElement(Trt + "AudioSources", new XAttribute("token", AudioSourceToken), new XElement(Tt + "Channels", 1))),
                ["GetAudioOutputs"] = _ => new XElement(Trt + "GetAudioOutputsResponse", new XElement(Trt + "AudioOutputs", new XAttribute("token", AudioOutputToken))),
                ["GetGuaranteedNumberOfVideoEncoderInstances"] = request =>
                {
                    FindConfiguration(VideoSourceKind, request.Element(Trt + "ConfigurationToken")?.Value);
                    return new XElement(Trt + "GetGuaranteedNumberOfVideoEncoderInstancesResponse",
                        new XElement(Trt + "TotalNumber", EncoderInstances),
                        new XElement(Trt + "JPEG", EncoderInstances),
                        new XElement(Trt + "H264", EncoderInstances));
                },
                ["GetStreamUri"] = request => new XElement(Trt + "GetStreamUriResponse",
                    MediaUri(StreamUri(request.Element(Trt + "StreamSetup")?.Element(Tt + "Transport")?.Element(Tt + "Protocol")?.Value,
                        FindProfile(request.Element(Trt + "ProfileToken")?.Value).Token))),
                ["GetSnapshotUri"] = request => new XElement(Trt + "GetSnapshotUriResponse",
                    MediaUri(SnapshotUri(request.Element(Trt + "ProfileToken")?.Value))),
                ["GetVideoSourceModes"] = request => VideoSourceModesXml(request, Trt),
                ["SetVideoSourceMode"] = request => SetVideoSourceMode(request, Trt),
                ["GetOSDs"] = request => new XElement(Trt + "GetOSDsResponse",
                    OnVideoSource(osds, Trt + "OSDs", null, request.Element(Trt + "ConfigurationToken")?.Value, Tt + "VideoSourceConfigurationToken")),
                ["GetOSD"] = request => new XElement(Trt + "GetOSDResponse", OnVideoSource(osds, Trt + "OSD", request.Element(Trt + "OSDToken")?.Value, null, null)),
            };
            AddProfileActions(operations, Trt);
            AddOsdOperations(operations, Trt);
            foreach (MediaKind kind in MediaKinds.Where(k => k.Name != null))
            {
                string configuration = kind.Name + "Configuration";
                operations["Add" + configuration] = request =>
                {
                    FindProfile(request.Element(Trt + "ProfileToken")?.Value).Configurations[kind] =
                        (string)FindConfiguration(kind, request.Element(Trt + "ConfigurationToken")?.Value).Attribute("token");
                    return new XElement(Trt + ("Add" + configuration + "Response"));
                };
                operations["Remove" + configuration] = request =>
                {
                    FindProfile(request.Element(Trt + "ProfileToken")?.Value).Configurations.Remove(kind);
                    return new XElement(Trt + ("Remove" + configuration + "Response"));
                };
                if (kind == PtzKind)
                {
                    continue;
                }
                AddConfigurationOperations(operations, Trt, kind, configuration, false);
                operations["GetCompatible" + configuration + "s"] = request => ConfigurationsReply(request, Trt, kind, "GetCompatible" + configuration + "sResponse", "Configurations", false);
                operations["Get" + configuration] = request => ConfigurationsReply(request, Trt, kind, "Get" + configuration + "Response", "Configuration", false);
            }
            AddService("media_service", Trt, operations);
        }

        /// <summary>
        /// Get{configuration}s, Set{configuration} and Get{configuration}Options of a kind, in the
        /// media or the media2 form; media2 sets no analytics configuration, and neither gives
        /// analytics options.
        /// </summary>
        private void AddConfigurationOperations(Dictionary<string, Func<XElement, XElement>> operations, XNamespace ns, MediaKind kind, string configuration, bool media2)
        {
            operations["Get" + configuration + "s"] = request => ConfigurationsReply(request, ns, kind, "Get" + configuration + "sResponse", "Configurations", media2);
            if (kind == VideoAnalyticsKind && media2)
            {
                return;
            }
            operations["Set" + configuration] = request =>
            {
                SetConfiguration(request.Element(ns + "Configuration"), kind, media2);
                return new XElement(ns + ("Set" + configuration + "Response"));
            };
            if (kind != VideoAnalyticsKind)
            {
                operations["Get" + configuration + "Options"] = request =>
                {
                    RequestedConfigurations(request, ns, kind);
                    return new XElement(ns + ("Get" + configuration + "OptionsResponse"), ConfigurationOptions(kind, ns + "Options", media2));
                };
            }
        }

        /// <summary>
        /// Multicast streaming and synchronization points ask only that the profile exists.
        /// </summary>
        private void AddProfileActions(Dictionary<string, Func<XElement, XElement>> operations, XNamespace ns)
        {
            // In this stub these three operations only check that the profile exists. A real
            // device starts or stops sending the profile's RTP multicast stream, and
            // SetSynchronizationPoint makes its encoder insert a key frame.
            foreach (string name in new[] { "StartMulticastStreaming", "StopMulticastStreaming", "SetSynchronizationPoint" })
            {
                operations[name] = request =>
                {
                    FindProfile(request.Element(ns + "ProfileToken")?.Value);
                    return new XElement(ns + (name + "Response"));
                };
            }
        }

        /// <summary>
        /// The OSD operations media and media2 share, on the one list of OSDs.
        /// </summary>
        private void AddOsdOperations(Dictionary<string, Func<XElement, XElement>> operations, XNamespace ns)
        {
            operations["GetOSDOptions"] = request => new XElement(ns + "GetOSDOptionsResponse", OsdOptionsXml(request, ns));
            operations["CreateOSD"] = request => new XElement(ns + "CreateOSDResponse", new XElement(ns + "OSDToken", PutOsd(request.Element(ns + "OSD"), create: true)));
            operations["SetOSD"] = request =>
            {
                PutOsd(request.Element(ns + "OSD"), create: false);
                return new XElement(ns + "SetOSDResponse");
            };
            operations["DeleteOSD"] = request =>
            {
                osds.Remove(FindToken(osds, request.Element(ns + "OSDToken")?.Value, "NoConfig"));
                return new XElement(ns + "DeleteOSDResponse");
            };
        }

        private MediaProfile FindProfile(string token)
        {
            return profiles.FirstOrDefault(p => p.Token == token) ?? throw new DeviceFault("NoProfile", "The requested profile token does not exist.");
        }

        private MediaProfile NewProfile(string token, string name)
        {
            // Nothing here caps the number of profiles at the MaxProfiles of 8 that
            // GetServiceCapabilities reports. A real device refuses CreateProfile once it holds
            // its maximum number of profiles.
            if (token != null && profiles.Any(p => p.Token == token))
            {
                throw new DeviceFault("ProfileExists", "A profile with the token already exists.");
            }
            var profile = new MediaProfile { Token = token ?? "Profile_" + Guid.NewGuid().ToString("N")[..8], Name = name };
            profiles.Add(profile);
            return profile;
        }

        private void DeleteProfile(string token)
        {
            MediaProfile profile = FindProfile(token);
            if (profile.Fixed)
            {
                throw new DeviceFault("DeletionOfFixedProfile", "The fixed profile cannot be deleted.");
            }
            profiles.Remove(profile);
        }

        /// <summary>
        /// The number of profiles that hold the configuration.
        /// </summary>
        private int UseCount(string configurationToken) => profiles.Count(p => p.Configurations.ContainsValue(configurationToken));

        /// <summary>
        /// An RTSP URI on the device's own address, or its HTTP tunnel, naming the profile.
        /// </summary>
        private string StreamUri(string protocol, string profileToken)
        {
            var address = new Uri(BaseUri);
            return (protocol == "HTTP" || protocol == "RtspOverHttp" ? "http" : "rtsp") + "://" + address.Authority + "/stream/" + profileToken;
        }

        private string SnapshotUri(string profileToken) => BaseUri + "snapshot/" + FindProfile(profileToken).Token + ".jpg";

        private static XElement MediaUri(string uri)
        {
            return new XElement(Trt + "MediaUri",
                new XElement(Tt + "Uri", uri),
                new XElement(Tt + "InvalidAfterConnect", "false"),
                new XElement(Tt + "InvalidAfterReboot", "false"),
                new XElement(Tt + "Timeout", "PT0S"));
        }

        private static XElement MulticastXml()
        {
            return new XElement(Tt + "Multicast",
                new XElement(Tt + "Address", new XElement(Tt + "Type", "IPv4"), new XElement(Tt + "IPv4Address", "0.0.0.0")),
                new XElement(Tt + "Port", 0),
                new XElement(Tt + "TTL", 1),
                new XElement(Tt + "AutoStart", "false"));
        }

        private XElement MediaProfileXml(XName name, MediaProfile profile)
        {
            XName ElementOf(MediaKind kind) => Tt + (kind.Name + "Configuration");
            List<XElement> extension = Held(profile, MediaKinds.Skip(7), ElementOf, false).ToList();
            return new XElement(name, new XAttribute("token", profile.Token), new XAttribute("fixed", profile.Fixed ? "true" : "false"),
                new XElement(Tt + "Name", profile.Name),
                Held(profile, MediaKinds.Take(7), ElementOf, false),
                extension.Any(e => e != null) ? new XElement(Tt + "Extension", extension) : null);
        }

        /// <summary>
        /// The profile's configurations of the kinds, each under the name given for its kind.
        /// </summary>
        private IEnumerable<XElement> Held(MediaProfile profile, IEnumerable<MediaKind> kinds, Func<MediaKind, XName> name, bool media2)
        {
            return kinds.Where(profile.Configurations.ContainsKey).Select(k => ConfigurationXml(FindConfiguration(k, profile.Configurations[k]), name(k), media2));
        }

        private XElement FindConfiguration(MediaKind kind, string token)
        {
            return mediaConfigurations.FirstOrDefault(c => (string)c.Attribute("token") == token && KindOf(c) == kind) ?? throw NoConfig(kind, token);
        }

        private static DeviceFault NoConfig(MediaKind kind, string token) =>
            new DeviceFault("InvalidArgVal", "No " + kind.Media2Name + " configuration has the token " + token + ".", "NoConfig");

        private static MediaKind KindOf(XElement configuration) => MediaKinds.First(k => configuration.Name == Tt + k.Type || configuration.Name == Tt + k.Type2);

        /// <summary>
        /// The configurations of the kind a request asks for: the one its ConfigurationToken names,
        /// or all of them. A ProfileToken must name a profile; every configuration suits every profile.
        /// </summary>
        private List<XElement> RequestedConfigurations(XElement request, XNamespace ns, MediaKind kind)
        {
            string profile = request.Element(ns + "ProfileToken")?.Value;
            if (profile != null)
            {
                FindProfile(profile);
            }
            string token = request.Element(ns + "ConfigurationToken")?.Value;
            return token != null ? new List<XElement> { FindConfiguration(kind, token) } : mediaConfigurations.Where(c => KindOf(c) == kind).ToList();
        }

        /// <summary>
        /// The reply with the requested configurations, each under the item name. One that the
        /// form has none for is left out of a list, and is unknown when its token is asked for.
        /// </summary>
        private XElement ConfigurationsReply(XElement request, XNamespace ns, MediaKind kind, string reply, string item, bool media2)
        {
            var configurations = RequestedConfigurations(request, ns, kind).Select(c => ConfigurationXml(c, ns + item, media2)).ToList();
            string token = request.Element(ns + "ConfigurationToken")?.Value;
            return token != null && configurations.Contains(null) ? throw NoConfig(kind, token) : new XElement(ns + reply, configurations);
        }

        /// <summary>
        /// The configuration under the name, in the media2 or the media form, with its use count;
        /// null where media has no form for it (a video encoder set to H265 through media2).
        /// </summary>
        private XElement ConfigurationXml(XElement stored, XName name, bool media2)
        {
            MediaKind kind = KindOf(stored);
            string token = (string)stored.Attribute("token");
            if (kind == PtzKind)
            {
                return PtzConfigurationXml(name);
            }
            XElement shaped = stored.Name == Tt + (media2 ? kind.Type2 : kind.Type) ? stored
                : kind == VideoEncoderKind ? (media2 ? VideoEncoderToMedia2(stored) : VideoEncoderToMedia(stored))
                : media2 ? AudioEncoderToMedia2(stored) : AudioEncoderToMedia(stored);
            if (shaped == null)
            {
                return null;
            }
            var xml = new XElement(name, shaped.Attributes(), shaped.Elements());
            xml.SetElementValue(Tt + "UseCount", UseCount(token));
            if (kind == VideoAnalyticsKind)
            {
                xml.Elements().Where(e => e.Name == Tt + "AnalyticsEngineConfiguration" || e.Name == Tt + "RuleEngineConfiguration").Remove();
                xml.Element(Tt + "UseCount").AddAfterSelf(AnalyticsEngineXml(token));
            }
            return xml;
        }

        /// <summary>
        /// Keeps the configuration as sent, in the form of media2 or media, once its token names
        /// one of the kind and an encoder's encoding and resolution are among its options.
        /// </summary>
        private void SetConfiguration(XElement configuration, MediaKind kind, bool media2)
        {
            int index = mediaConfigurations.IndexOf(FindConfiguration(kind, (string)configuration?.Attribute("token")));
            string encoding = configuration.Element(Tt + "Encoding")?.Value;
            XElement resolution = configuration.Element(Tt + "Resolution");
            // Only the encoding, and for a video encoder the resolution, are checked against the
            // options. Quality, bitrate, frame rate, GOP length, sample rate and a video source's
            // bounds are stored as sent, even outside the ranges the options report, where a real
            // device answers with the ConfigModify fault.
            bool offered = kind == VideoEncoderKind
                ? VideoEncodings.Any(e => e.Encoding == encoding && (media2 || e.Encoding != "H265"))
                    && VideoResolutions.Contains(((int?)resolution?.Element(Tt + "Width") ?? 0, (int?)resolution?.Element(Tt + "Height") ?? 0))
                : kind != AudioEncoderKind || AudioEncodings.Any(e => (media2 ? e.Encoding2 : e.Encoding) == encoding);
            if (!offered)
            {
                throw new DeviceFault("InvalidArgVal", "The configuration parameters are not possible to set.", "ConfigModify");
            }
            if (kind == VideoAnalyticsKind)
            {
                SetAnalyticsItems((string)configuration.Attribute("token"), configuration);
            }
            mediaConfigurations[index] = new XElement(Tt + (media2 ? kind.Type2 : kind.Type), configuration.Attributes(), configuration.Elements());
        }

        /// <summary>
        /// A media2 video encoder configuration in the media form; null unless its encoding is
        /// JPEG or H264. The encoding interval is 1 and the session timeout 60 s.
        /// </summary>
        private static XElement VideoEncoderToMedia(XElement configuration)
        {
            string encoding = configuration.Element(Tt + "Encoding")?.Value;
            if (encoding is not ("JPEG" or "H264"))
            {
                return null;
            }
            XElement rate = configuration.Element(Tt + "RateControl");
            return new XElement(Tt + "VideoEncoderConfiguration", configuration.Attributes().Where(a => a.Name == "token" || a.Name == "GuaranteedFrameRate"),
                configuration.Element(Tt + "Name"),
                configuration.Element(Tt + "UseCount"),
                configuration.Element(Tt + "Encoding"),
                configuration.Element(Tt + "Resolution"),
                configuration.Element(Tt + "Quality"),
                rate == null ? null : new XElement(Tt + "RateControl",
                    new XElement(Tt + "FrameRateLimit", (int)Math.Round((float?)rate.Element(Tt + "FrameRateLimit") ?? 0)),
                    new XElement(Tt + "EncodingInterval", 1),
                    rate.Element(Tt + "BitrateLimit")),
                encoding == "H264"
                    ? new XElement(Tt + "H264",
                        new XElement(Tt + "GovLength", (int?)configuration.Attribute("GovLength") ?? 1),
                        new XElement(Tt + "H264Profile", (string)configuration.Attribute("Profile") ?? "Main"))
                    : null,
                configuration.Element(Tt + "Multicast") ?? MulticastXml(),
                new XElement(Tt + "SessionTimeout", "PT60S"));
        }

        /// <summary>
        /// A media video encoder configuration in the media2 form: the H264 GOP length and profile
        /// become attributes, the encoding interval and session timeout are left out.
        /// </summary>
        private static XElement VideoEncoderToMedia2(XElement configuration)
        {
            XElement h264 = configuration.Element(Tt + "H264");
            XElement rate = configuration.Element(Tt + "RateControl");
            return new XElement(Tt + "VideoEncoder2Configuration", configuration.Attributes(),
                h264?.Element(Tt + "GovLength") == null ? null : new XAttribute("GovLength", h264.Element(Tt + "GovLength").Value),
                h264?.Element(Tt + "H264Profile") == null ? null : new XAttribute("Profile", h264.Element(Tt + "H264Profile").Value),
                configuration.Element(Tt + "Name"),
                configuration.Element(Tt + "UseCount"),
                configuration.Element(Tt + "Encoding"),
                configuration.Element(Tt + "Resolution"),
                rate == null ? null : new XElement(Tt + "RateControl", rate.Element(Tt + "FrameRateLimit"), rate.Element(Tt + "BitrateLimit")),
                configuration.Element(Tt + "Multicast"),
                configuration.Element(Tt + "Quality"));
        }

        /// <summary>
        /// A media2 audio encoder configuration in the media form, with its encoding's media name
        /// and a 60 s session timeout; null for an encoding media has no name for.
        /// </summary>
        private static XElement AudioEncoderToMedia(XElement configuration)
        {
            string encoding = AudioEncodings.FirstOrDefault(e => e.Encoding2 == configuration.Element(Tt + "Encoding")?.Value).Encoding;
            return encoding == null ? null : new XElement(Tt + "AudioEncoderConfiguration", configuration.Attributes(),
                configuration.Element(Tt + "Name"),
                configuration.Element(Tt + "UseCount"),
                new XElement(Tt + "Encoding", encoding),
                configuration.Element(Tt + "Bitrate"),
                configuration.Element(Tt + "SampleRate"),
                configuration.Element(Tt + "Multicast") ?? MulticastXml(),
                new XElement(Tt + "SessionTimeout", "PT60S"));
        }

        /// <summary>
        /// A media audio encoder configuration in the media2 form, with its encoding's media2 name.
        /// </summary>
        private static XElement AudioEncoderToMedia2(XElement configuration)
        {
            return new XElement(Tt + "AudioEncoder2Configuration", configuration.Attributes(),
                configuration.Element(Tt + "Name"),
                configuration.Element(Tt + "UseCount"),
                new XElement(Tt + "Encoding", AudioEncodings.First(e => e.Encoding == configuration.Element(Tt + "Encoding")?.Value).Encoding2),
                configuration.Element(Tt + "Multicast"),
                configuration.Element(Tt + "Bitrate"),
                configuration.Element(Tt + "SampleRate"));
        }

        private static XElement Items(string name, IEnumerable<int> items) => new XElement(Tt + name, items.Select(i => new XElement(Tt + "Items", i)));

        private static IEnumerable<XElement> Resolutions() =>
            VideoResolutions.Select(r => new XElement(Tt + "ResolutionsAvailable", new XElement(Tt + "Width", r.Width), new XElement(Tt + "Height", r.Height)));

        /// <summary>
        /// The options of a kind in the media or media2 form: one element, or one per encoding for
        /// media2's encoders and decoders.
        /// </summary>
        private static IEnumerable<XElement> ConfigurationOptions(MediaKind kind, XName name, bool media2)
        {
            IEnumerable<XElement> audio = AudioEncodings.Select(e => new XElement(media2 ? name : Tt + "Options",
                new XElement(Tt + "Encoding", media2 ? e.Encoding2 : e.Encoding),
                Items("BitrateList", AudioBitrates),
                Items("SampleRateList", AudioSampleRates)));
            return kind.Media2Name switch
            {
                "VideoSource" => new[] { new XElement(name, new XAttribute("MaximumNumberOfProfiles", MaxProfiles),
                    new XElement(Tt + "BoundsRange", MinMax(Tt + "XRange", 0, 1919), MinMax(Tt + "YRange", 0, 1079), MinMax(Tt + "WidthRange", 1, 1920), MinMax(Tt + "HeightRange", 1, 1080)),
                    new XElement(Tt + "VideoSourceTokensAvailable", VideoSourceToken)) },
                "VideoEncoder" when media2 => VideoEncodings.Select(e => new XElement(name,
                    e.Encoding == "JPEG" ? null : new XAttribute("GovLengthRange", "1 100"),
                    new XAttribute("FrameRatesSupported", "25 12.5 5"),
                    e.Profiles.Length == 0 ? null : new XAttribute("ProfilesSupported", string.Join(" ", e.Profiles)),
                    new XElement(Tt + "Encoding", e.Encoding),
                    MinMax(Tt + "QualityRange", 0, 10),
                    Resolutions(),
                    MinMax(Tt + "BitrateRange", 64, 16384))),
                "VideoEncoder" => new[] { new XElement(name,
                    MinMax(Tt + "QualityRange", 0, 10),
                    new XElement(Tt + "JPEG", Resolutions(), MinMax(Tt + "FrameRateRange", 1, 25), MinMax(Tt + "EncodingIntervalRange", 1, 1)),
                    new XElement(Tt + "H264", Resolutions(), MinMax(Tt + "GovLengthRange", 1, 100), MinMax(Tt + "FrameRateRange", 1, 25), MinMax(Tt + "EncodingIntervalRange", 1, 1),
                        VideoEncodings[1].Profiles.Select(p => new XElement(Tt + "H264ProfilesSupported", p)))) },
                "AudioSource" => new[] { new XElement(name, new XElement(Tt + "InputTokensAvailable", AudioSourceToken)) },
                "AudioEncoder" or "AudioDecoder" or "MulticastAudioDecoder" when media2 => audio,
                "AudioEncoder" => new[] { new XElement(name, audio) },
                "AudioDecoder" => new[] { new XElement(name, AudioEncodings.Select(e =>
                    new XElement(Tt + (e.Encoding + "DecOptions"), Items("Bitrate", AudioBitrates), Items("SampleRateRange", AudioSampleRates)))) },
                "Metadata" => new[] { new XElement(name, new XElement(Tt + "PTZStatusFilterOptions",
                    new XElement(Tt + "PanTiltStatusSupported", true), new XElement(Tt + "ZoomStatusSupported", true),
                    new XElement(Tt + "PanTiltPositionSupported", true), new XElement(Tt + "ZoomPositionSupported", true))) },
                "AudioOutput" => new[] { new XElement(name, new XElement(Tt + "OutputTokensAvailable", AudioOutputToken),
                    new[] { "Server", "Client", "Auto" }.Select(p => new XElement(Tt + "SendPrimacyOptions", "www.onvif.org/ver20/HalfDuplex/" + p)),
                    MinMax(Tt + "OutputLevelRange", 0, 100)) },
                _ => Enumerable.Empty<XElement>(),
            };
        }

        // The encoders the video source runs at once, of any one encoding or all together.
        private const int EncoderInstances = 2;

        private XElement VideoSourceModesXml(XElement request, XNamespace ns)
        {
            VideoSourceOf(request, ns);
            return new XElement(ns + "GetVideoSourceModesResponse", VideoSourceModes.Select(m => new XElement(ns + "VideoSourceModes",
                new XAttribute("token", m.Token), new XAttribute("Enabled", m.Token == videoSourceMode),
                new XElement(ns + "MaxFramerate", m.Framerate),
                new XElement(ns + "MaxResolution", new XElement(Tt + "Width", m.Width), new XElement(Tt + "Height", m.Height)),
                new XElement(ns + "Encodings", string.Join(" ", VideoEncodings.Select(e => e.Encoding).Where(e => ns == Tr2 || e != "H265"))),
                new XElement(ns + "Reboot", false))));
        }

        private XElement SetVideoSourceMode(XElement request, XNamespace ns)
        {
            VideoSourceOf(request, ns);
            string mode = request.Element(ns + "VideoSourceModeToken")?.Value;
            videoSourceMode = VideoSourceModes.Any(m => m.Token == mode) ? mode : throw new DeviceFault("InvalidArgVal", "No video source mode has the token " + mode + ".", "NoVideoSourceMode");
            return new XElement(ns + "SetVideoSourceModeResponse", new XElement(ns + "Reboot", false));
        }

        private static void VideoSourceOf(XElement request, XNamespace ns)
        {
            if (request.Element(ns + "VideoSourceToken")?.Value != VideoSourceToken)
            {
                throw new DeviceFault("InvalidArgVal", "The requested video source does not exist.", "NoVideoSource");
            }
        }

        private static XElement FindToken(List<XElement> items, string token, string subcode)
        {
            return items.FirstOrDefault(e => (string)e.Attribute("token") == token) ?? throw new DeviceFault("InvalidArgVal", "Nothing has the token " + token + ".", subcode);
        }

        /// <summary>
        /// The OSDs or masks under the name: the one with the token, or those whose reference
        /// element names the video source configuration, or all.
        /// </summary>
        private IEnumerable<XElement> OnVideoSource(List<XElement> items, XName name, string token, string configurationToken, XName reference)
        {
            if (configurationToken != null)
            {
                FindConfiguration(VideoSourceKind, configurationToken);
            }
            return (token != null ? new List<XElement> { FindToken(items, token, "NoConfig") } : items)
                .Where(o => configurationToken == null || o.Element(reference)?.Value == configurationToken)
                .Select(o => new XElement(name, o.Attributes(), o.Elements()));
        }

        private string PutOsd(XElement osd, bool create)
        {
            // CreateOSD adds an OSD whatever the count, even past the Total of 4 that
            // GetOSDOptions reports, whereas a real device refuses to create an OSD beyond its
            // maximum.
            return PutOnVideoSource(osds, new XElement(Tt + "OSDConfiguration", osd?.Attributes(), osd?.Elements()), Tt + "VideoSourceConfigurationToken", create ? "OSD_" + ++osdCount : null);
        }

        /// <summary>
        /// Adds an OSD or mask under the new token, or puts it in place of the one with its token,
        /// once the video source configuration its reference element names exists.
        /// </summary>
        private string PutOnVideoSource(List<XElement> items, XElement item, XName reference, string newToken)
        {
            FindConfiguration(VideoSourceKind, item.Element(reference)?.Value);
            return PutToken(items, item, newToken, "NoConfig");
        }

        /// <summary>
        /// Adds the item under the new token, or, given none, puts it in place of the item with its token.
        /// </summary>
        private static string PutToken(List<XElement> items, XElement item, string newToken, string subcode)
        {
            if (newToken == null)
            {
                items[items.IndexOf(FindToken(items, (string)item.Attribute("token"), subcode))] = item;
            }
            else
            {
                item.SetAttributeValue("token", newToken);
                items.Add(item);
            }
            return (string)item.Attribute("token");
        }

        private XElement OsdOptionsXml(XElement request, XNamespace ns)
        {
            FindConfiguration(VideoSourceKind, request.Element(ns + "ConfigurationToken")?.Value);
            return new XElement(ns + "OSDOptions",
                new XElement(Tt + "MaximumNumberOfOSDs", new XAttribute("Total", 4), new XAttribute("PlainText", 4), new XAttribute("Date", 1), new XAttribute("Time", 1), new XAttribute("DateAndTime", 1)),
                new XElement(Tt + "Type", "Text"),
                new[] { "UpperLeft", "LowerLeft", "Custom" }.Select(p => new XElement(Tt + "PositionOption", p)),
                new XElement(Tt + "TextOption",
                    new[] { "Plain", "Date", "Time", "DateAndTime" }.Select(t => new XElement(Tt + "Type", t)),
                    MinMax(Tt + "FontSizeRange", 8, 64),
                    new XElement(Tt + "DateFormat", "yyyy-MM-dd"),
                    new XElement(Tt + "TimeFormat", "HH:mm:ss")));
        }
    }
}
