// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The media service (ver10): profiles, the one video source and its configuration, stream and
    /// snapshot URIs. Its profiles and encoder are shared with media2 and PTZ.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";

        private const string VideoSourceToken = "VideoSource_1";
        private const string VideoSourceConfigurationToken = "VideoSourceConfig_1";

        private sealed class MediaProfile
        {
            public string Token;
            public string Name;
            public bool Fixed;
            public bool Configured;
        }

        private sealed class VideoEncoder
        {
            public string Token = "VideoEncoderConfig_1";
            public string Name = "MainEncoder";
            public string Encoding = "H264";
            public string Profile = "Main";
            public int Width = 1920;
            public int Height = 1080;
            public float FrameRate = 25;
            public int Bitrate = 4096;
            public int GovLength = 50;
            public float Quality = 5;
        }

        private readonly List<MediaProfile> profiles = new List<MediaProfile>
        {
            new MediaProfile { Token = "Profile_1", Name = "MainStream", Fixed = true, Configured = true },
        };

        private readonly VideoEncoder encoder = new VideoEncoder();

        private void AddMediaService()
        {
            AddService("media_service", Trt, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetProfiles"] = _ => new XElement(Trt + "GetProfilesResponse", profiles.Select(p => MediaProfileXml(Trt + "Profiles", p))),
                ["GetProfile"] = request => new XElement(Trt + "GetProfileResponse",
                    MediaProfileXml(Trt + "Profile", FindProfile(request.Element(Trt + "ProfileToken")?.Value))),
                ["CreateProfile"] = CreateProfile,
                ["DeleteProfile"] = DeleteProfile,
                ["GetVideoSources"] = _ => new XElement(Trt + "GetVideoSourcesResponse",
                    new XElement(Trt + "VideoSources", new XAttribute("token", VideoSourceToken),
                        new XElement(Tt + "Framerate", 25),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)))),
                ["GetVideoSourceConfigurations"] = _ => new XElement(Trt + "GetVideoSourceConfigurationsResponse",
                    VideoSourceConfigurationXml(Trt + "Configurations")),
                ["GetStreamUri"] = request => new XElement(Trt + "GetStreamUriResponse",
                    MediaUri(StreamUri(request.Element(Trt + "StreamSetup")?.Element(Tt + "Transport")?.Element(Tt + "Protocol")?.Value,
                        FindProfile(request.Element(Trt + "ProfileToken")?.Value).Token))),
                ["GetSnapshotUri"] = request => new XElement(Trt + "GetSnapshotUriResponse",
                    MediaUri(BaseUri + "snapshot/" + FindProfile(request.Element(Trt + "ProfileToken")?.Value).Token + ".jpg")),
            });
        }

        private MediaProfile FindProfile(string token)
        {
            return profiles.FirstOrDefault(p => p.Token == token) ?? throw new DeviceFault("NoProfile", "The requested profile token does not exist.");
        }

        private int UseCount() => profiles.Count(p => p.Configured);

        /// <summary>
        /// An RTSP URI on the device's own address, or its HTTP tunnel, naming the profile.
        /// </summary>
        private string StreamUri(string protocol, string profileToken)
        {
            var address = new Uri(BaseUri);
            return (protocol == "HTTP" || protocol == "RtspOverHttp" ? "http" : "rtsp") + "://" + address.Authority + "/stream/" + profileToken;
        }

        private static XElement MediaUri(string uri)
        {
            return new XElement(Trt + "MediaUri",
                new XElement(Tt + "Uri", uri),
                new XElement(Tt + "InvalidAfterConnect", "false"),
                new XElement(Tt + "InvalidAfterReboot", "false"),
                new XElement(Tt + "Timeout", "PT0S"));
        }

        private XElement MediaProfileXml(XName name, MediaProfile profile)
        {
            var xml = new XElement(name, new XAttribute("token", profile.Token), new XAttribute("fixed", profile.Fixed ? "true" : "false"),
                new XElement(Tt + "Name", profile.Name));
            if (profile.Configured)
            {
                xml.Add(VideoSourceConfigurationXml(Tt + "VideoSourceConfiguration"));
                if (encoder.Encoding is "JPEG" or "MPEG4" or "H264")
                {
                    xml.Add(new XElement(Tt + "VideoEncoderConfiguration", new XAttribute("token", encoder.Token),
                        new XElement(Tt + "Name", encoder.Name),
                        new XElement(Tt + "UseCount", UseCount()),
                        new XElement(Tt + "Encoding", encoder.Encoding),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", encoder.Width), new XElement(Tt + "Height", encoder.Height)),
                        new XElement(Tt + "Quality", encoder.Quality),
                        new XElement(Tt + "RateControl",
                            new XElement(Tt + "FrameRateLimit", (int)encoder.FrameRate),
                            new XElement(Tt + "EncodingInterval", 1),
                            new XElement(Tt + "BitrateLimit", encoder.Bitrate)),
                        new XElement(Tt + "Multicast",
                            new XElement(Tt + "Address", new XElement(Tt + "Type", "IPv4"), new XElement(Tt + "IPv4Address", "0.0.0.0")),
                            new XElement(Tt + "Port", 0),
                            new XElement(Tt + "TTL", 1),
                            new XElement(Tt + "AutoStart", "false")),
                        new XElement(Tt + "SessionTimeout", "PT60S")));
                }
                xml.Add(VideoAnalyticsConfigurationXml(Tt + "VideoAnalyticsConfiguration"));
                xml.Add(PtzConfigurationXml(Tt + "PTZConfiguration"));
            }
            return xml;
        }

        private XElement VideoSourceConfigurationXml(XName name)
        {
            return new XElement(name, new XAttribute("token", VideoSourceConfigurationToken),
                new XElement(Tt + "Name", "MainSource"),
                new XElement(Tt + "UseCount", UseCount()),
                new XElement(Tt + "SourceToken", VideoSourceToken),
                new XElement(Tt + "Bounds", new XAttribute("x", 0), new XAttribute("y", 0), new XAttribute("width", 1920), new XAttribute("height", 1080)));
        }

        private XElement CreateProfile(XElement request)
        {
            string token = request.Element(Trt + "Token")?.Value;
            if (token != null && profiles.Any(p => p.Token == token))
            {
                throw new DeviceFault("ProfileExists", "A profile with the token already exists.");
            }
            var profile = new MediaProfile { Token = token ?? "Profile_" + Guid.NewGuid().ToString("N")[..8], Name = request.Element(Trt + "Name")?.Value };
            profiles.Add(profile);
            return new XElement(Trt + "CreateProfileResponse", MediaProfileXml(Trt + "Profile", profile));
        }

        private XElement DeleteProfile(XElement request)
        {
            MediaProfile profile = FindProfile(request.Element(Trt + "ProfileToken")?.Value);
            if (profile.Fixed)
            {
                throw new DeviceFault("DeletionOfFixedProfile", "The fixed profile cannot be deleted.");
            }
            profiles.Remove(profile);
            return new XElement(Trt + "DeleteProfileResponse");
        }
    }
}
