// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The media2 service (ver20): the same profiles, configurations, OSDs and video source modes
    /// as media, seen the media2 way, and media2's own masks, WebRTC configurations and audio clips.
    /// </summary>
    public sealed partial class StandInDevice
    {
        /// <summary>
        /// Serves the ONVIF media2 (ver20) operations from in-memory state. AddMedia2Service maps
        /// each operation name to a handler, adds the shared profile, OSD and per-kind
        /// configuration operations, and hands the table to AddService as media2_service. Masks,
        /// audio clips, playing clips, WebRTC configurations and the EQ preset are kept as XML
        /// elements. The two counters give new masks and new clips their tokens.
        /// </summary>
        public static readonly XNamespace Tr2 = "http://www.onvif.org/ver20/media/wsdl";

        // Masks as tr2:Mask and audio clips as their tr2:Configuration in an AudioClip element,
        // each with its token; the clips playing as tr2:PlayingAudioClips.
        private readonly List<XElement> masks = new List<XElement>();
        private readonly List<XElement> audioClips = new List<XElement>();
        private readonly List<XElement> playingClips = new List<XElement>();
        private List<XElement> webRtcConfigurations = new List<XElement>();
        private XElement eqPreset;
        private int maskCount, audioClipCount;

        private void AddMedia2Service()
        {
            // GetServiceCapabilities returns fixed values here, whereas a real ONVIF device
            // reports what it actually supports.
            var operations = new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tr2 + "GetServiceCapabilitiesResponse", new XElement(Tr2 + "Capabilities",
                    new XAttribute("SnapshotUri", true), new XAttribute("Rotation", false), new XAttribute("VideoSourceMode", true), new XAttribute("OSD", true),
                    new XAttribute("TemporaryOSDText", false), new XAttribute("Mask", true), new XAttribute("SourceMask", false), new XAttribute("WebRTC", 1),
                    new XElement(Tr2 + "ProfileCapabilities", new XAttribute("MaximumNumberOfProfiles", MaxProfiles),
                        new XAttribute("ConfigurationsSupported", string.Join(" ", MediaKinds.Where(k => k.Name != null).Select(k => k.Media2Name)))),
                    new XElement(Tr2 + "StreamingCapabilities", new XAttribute("RTSPStreaming", true), new XAttribute("RTPMulticast", true),
                        new XAttribute("RTP_RTSP_TCP", true), new XAttribute("NonAggregateControl", false), new XAttribute("AutoStartMulticast", false)),
                    new XElement(Tr2 + "AudioClipCapabilities", new XAttribute("MaxAudioClipLimit", 16), new XAttribute("MaxAudioClipSize", 1024),
                        new XAttribute("SupportedAudioClipFormat", "audio/wav"),
                        new XElement(Tr2 + "TTSCapabilities", new XAttribute("MaxContentLength", 1024), new XAttribute("TTSLanguage", "en"))),
                    new XElement(Tr2 + "MulticastAudioDecoderCapabilities", new XAttribute("MulticastAudioDecoder", true)))),
                ["GetProfiles"] = GetMedia2Profiles,
                ["CreateProfile"] = request =>
                {
                    var references = ConfigurationReferences(request);
                    MediaProfile profile = NewProfile(null, request.Element(Tr2 + "Name")?.Value);
                    references.ForEach(r => profile.Configurations[r.Kind] = r.Token);
                    return new XElement(Tr2 + "CreateProfileResponse", new XElement(Tr2 + "Token", profile.Token));
                },
                ["AddConfiguration"] = request =>
                {
                    MediaProfile profile = FindProfile(request.Element(Tr2 + "ProfileToken")?.Value);
                    ConfigurationReferences(request).ForEach(r => profile.Configurations[r.Kind] = r.Token);
                    profile.Name = request.Element(Tr2 + "Name")?.Value ?? profile.Name;
                    return new XElement(Tr2 + "AddConfigurationResponse");
                },
                ["RemoveConfiguration"] = request =>
                {
                    MediaProfile profile = FindProfile(request.Element(Tr2 + "ProfileToken")?.Value);
                    if (request.Elements(Tr2 + "Configuration").Any(r => r.Element(Tr2 + "Type")?.Value == "All"))
                    {
                        profile.Configurations.Clear();
                    }
                    ConfigurationReferences(request, "All").ForEach(r => profile.Configurations.Remove(r.Kind));
                    return new XElement(Tr2 + "RemoveConfigurationResponse");
                },
                ["DeleteProfile"] = request =>
                {
                    DeleteProfile(request.Element(Tr2 + "Token")?.Value);
                    return new XElement(Tr2 + "DeleteProfileResponse");
                },
                ["GetStreamUri"] = request => new XElement(Tr2 + "GetStreamUriResponse",
                    new XElement(Tr2 + "Uri", StreamUri(request.Element(Tr2 + "Protocol")?.Value, FindProfile(request.Element(Tr2 + "ProfileToken")?.Value).Token))),
                ["GetSnapshotUri"] = request => new XElement(Tr2 + "GetSnapshotUriResponse",
                    new XElement(Tr2 + "Uri", SnapshotUri(request.Element(Tr2 + "ProfileToken")?.Value))),
                ["GetVideoEncoderInstances"] = request =>
                {
                    FindConfiguration(VideoSourceKind, request.Element(Tr2 + "ConfigurationToken")?.Value);
                    return new XElement(Tr2 + "GetVideoEncoderInstancesResponse", new XElement(Tr2 + "Info",
                        VideoEncodings.Select(e => new XElement(Tr2 + "Codec", new XElement(Tr2 + "Encoding", e.Encoding), new XElement(Tr2 + "Number", EncoderInstances))),
                        new XElement(Tr2 + "Total", EncoderInstances)));
                },
                ["GetVideoSourceModes"] = request => VideoSourceModesXml(request, Tr2),
                ["SetVideoSourceMode"] = request => SetVideoSourceMode(request, Tr2),
                ["GetOSDs"] = request => new XElement(Tr2 + "GetOSDsResponse",
                    OnVideoSource(osds, Tr2 + "OSDs", request.Element(Tr2 + "OSDToken")?.Value, request.Element(Tr2 + "ConfigurationToken")?.Value, Tt + "VideoSourceConfigurationToken")),
                ["GetMasks"] = request => new XElement(Tr2 + "GetMasksResponse",
                    OnVideoSource(masks, Tr2 + "Masks", request.Element(Tr2 + "Token")?.Value, request.Element(Tr2 + "ConfigurationToken")?.Value, Tr2 + "ConfigurationToken")),
                ["GetMaskOptions"] = request =>
                {
                    FindConfiguration(VideoSourceKind, request.Element(Tr2 + "ConfigurationToken")?.Value);
                    return new XElement(Tr2 + "GetMaskOptionsResponse", new XElement(Tr2 + "Options",
                        new XAttribute("RectangleOnly", false), new XAttribute("SingleColorOnly", true),
                        new XElement(Tr2 + "MaxMasks", 4),
                        new XElement(Tr2 + "MaxPoints", 8),
                        new XElement(Tr2 + "Types", "Color"),
                        new XElement(Tr2 + "Color", new XElement(Tt + "ColorList", new XAttribute("X", 16), new XAttribute("Y", 128), new XAttribute("Z", 128),
                            new XAttribute("Colorspace", "http://www.onvif.org/ver10/colorspace/YCbCr")))));
                },
                ["CreateMask"] = request => new XElement(Tr2 + "CreateMaskResponse", new XElement(Tr2 + "Token", PutMask(request, create: true))),
                ["SetMask"] = request =>
                {
                    PutMask(request, create: false);
                    return new XElement(Tr2 + "SetMaskResponse");
                },
                ["DeleteMask"] = request =>
                {
                    masks.Remove(FindToken(masks, request.Element(Tr2 + "Token")?.Value, "NoConfig"));
                    return new XElement(Tr2 + "DeleteMaskResponse");
                },
                ["GetWebRTCConfigurations"] = _ => new XElement(Tr2 + "GetWebRTCConfigurationsResponse", webRtcConfigurations),
                ["SetWebRTCConfigurations"] = request =>
                {
                    webRtcConfigurations = request.Elements(Tr2 + "WebRTCConfiguration").Select(e => new XElement(e)).ToList();
                    return new XElement(Tr2 + "SetWebRTCConfigurationsResponse");
                },
                ["GetAudioClips"] = request =>
                {
                    string token = request.Element(Tr2 + "Token")?.Value;
                    return new XElement(Tr2 + "GetAudioClipsResponse", (token == null ? audioClips : new List<XElement> { FindAudioClip(token) })
                        .Select(c => new XElement(Tr2 + "AudioClipItem", new XElement(Tr2 + "Token", (string)c.Attribute("token")), c.Elements())));
                },
                ["AddAudioClip"] = request =>
                {
                    string token = AddAudioClip(request);
                    return new XElement(Tr2 + "AddAudioClipResponse",
                        new XElement(Tr2 + "Token", token),
                        new XElement(Tr2 + "UploadUri", BaseUri + "audioclips/" + token),
                        new XElement(Tr2 + "ExpiryTime", DateTime.UtcNow.AddMinutes(5).ToString("yyyy-MM-ddTHH:mm:ssZ")));
                },
                ["AddTTSAudioClip"] = request => new XElement(Tr2 + "AddTTSAudioClipResponse", new XElement(Tr2 + "Token", AddAudioClip(request))),
                ["SetAudioClip"] = request =>
                {
                    FindAudioClip(request.Element(Tr2 + "Token")?.Value).ReplaceNodes(new XElement(request.Element(Tr2 + "Configuration")));
                    return new XElement(Tr2 + "SetAudioClipResponse");
                },
                ["DeleteAudioClip"] = request =>
                {
                    string token = request.Element(Tr2 + "Token")?.Value;
                    audioClips.Remove(FindAudioClip(token));
                    playingClips.RemoveAll(p => p.Element(Tr2 + "Token").Value == token);
                    return new XElement(Tr2 + "DeleteAudioClipResponse");
                },
                ["PlayAudioClip"] = PlayAudioClip,
                ["GetPlayingAudioClips"] = _ => new XElement(Tr2 + "GetPlayingAudioClipsResponse", playingClips),
                ["SetEQPreset"] = request =>
                {
                    eqPreset = new XElement(request.Element(Tr2 + "Configuration"));
                    return new XElement(Tr2 + "SetEQPresetResponse");
                },
            };
            AddProfileActions(operations, Tr2);
            AddOsdOperations(operations, Tr2);
            foreach (MediaKind kind in MediaKinds.Where(k => k != PtzKind))
            {
                AddConfigurationOperations(operations, Tr2, kind, kind.Media2Name + "Configuration", true);
            }
            AddService("media2_service", Tr2, operations);
        }

        private XElement GetMedia2Profiles(XElement request)
        {
            string token = request.Element(Tr2 + "Token")?.Value;
            var types = request.Elements(Tr2 + "Type").Select(e => e.Value).ToList();
            IEnumerable<MediaProfile> listed = token == null ? profiles : new[] { FindProfile(token) };
            return new XElement(Tr2 + "GetProfilesResponse", listed.Select(p =>
            {
                var held = Held(p, MediaKinds.Where(k => types.Contains("All") || types.Contains(k.Media2Name)), k => Tr2 + k.Media2Name, true).ToList();
                return new XElement(Tr2 + "Profiles", new XAttribute("token", p.Token), new XAttribute("fixed", p.Fixed ? "true" : "false"),
                    new XElement(Tr2 + "Name", p.Name),
                    held.Count > 0 ? new XElement(Tr2 + "Configurations", held) : null);
            }));
        }

        /// <summary>
        /// The kinds and configuration tokens a request's configuration references name, leaving out
        /// the type given as ignored; a reference without a token names the first configuration of
        /// its kind.
        /// </summary>
        private List<(MediaKind Kind, string Token)> ConfigurationReferences(XElement request, string ignored = null)
        {
            return request.Elements(Tr2 + "Configuration").Where(r => r.Element(Tr2 + "Type")?.Value != ignored).Select(r =>
            {
                string type = r.Element(Tr2 + "Type")?.Value;
                MediaKind kind = MediaKinds.FirstOrDefault(k => k.Name != null && k.Media2Name == type)
                    ?? throw new DeviceFault("InvalidArgVal", "No configuration is of the type " + type + ".", "NoConfig");
                string token = r.Element(Tr2 + "Token")?.Value;
                return (kind, (string)(token == null ? mediaConfigurations.First(c => KindOf(c) == kind) : FindConfiguration(kind, token)).Attribute("token"));
            }).ToList();
        }

        private string PutMask(XElement request, bool create)
        {
            XElement mask = request.Element(Tr2 + "Mask");
            return PutOnVideoSource(masks, new XElement(Tr2 + "Mask", mask?.Attributes(), mask?.Elements()), Tr2 + "ConfigurationToken", create ? "Mask_" + ++maskCount : null);
        }

        private XElement FindAudioClip(string token) => FindToken(audioClips, token, "NoAudioClip");

        /// <summary>
        /// Keeps the clip a request adds under the token it asks for, or under a new one.
        /// </summary>
        private string AddAudioClip(XElement request)
        {
            string token = request.Element(Tr2 + "Token")?.Value;
            if (token != null && audioClips.Any(c => (string)c.Attribute("token") == token))
            {
                throw new DeviceFault("InvalidArgVal", "An audio clip has the token " + token + " already.");
            }
            return PutToken(audioClips, new XElement("AudioClip", new XElement(request.Element(Tr2 + "Configuration"))), token ?? "AudioClip_" + ++audioClipCount, null);
        }

        /// <summary>
        /// Lists the clip as playing on the outputs asked for (else its own), or takes it off the list.
        /// </summary>
        private XElement PlayAudioClip(XElement request)
        {
            string token = request.Element(Tr2 + "Token")?.Value;
            XElement clip = FindAudioClip(token).Element(Tr2 + "Configuration");
            playingClips.RemoveAll(p => p.Element(Tr2 + "Token").Value == token);
            // No audio is played in this stub, unlike a real device, which plays the clip on its
            // outputs. Playing only adds an entry to the playing list, and RepeatsLeft is never
            // counted down.
            if ((bool?)request.Element(Tr2 + "Play") == true)
            {
                var outputs = request.Elements(Tr2 + "AudioOutputToken").ToList();
                playingClips.Add(new XElement(Tr2 + "PlayingAudioClips",
                    new XElement(Tr2 + "Token", token),
                    clip.Element(Tr2 + "Name"),
                    outputs.Count > 0 ? outputs : clip.Elements(Tr2 + "AudioOutputToken"),
                    clip.Element(Tr2 + "AudioOutputLevel"),
                    new XElement(Tr2 + "RepeatsLeft", (int?)request.Element(Tr2 + "RepeatCycles") ?? (int?)clip.Element(Tr2 + "RepeatCycles") ?? 0)));
            }
            return new XElement(Tr2 + "PlayAudioClipResponse");
        }
    }
}
