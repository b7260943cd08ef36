// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The media2 service (ver20): the same profiles and encoder as media, seen the media2 way.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tr2 = "http://www.onvif.org/ver20/media/wsdl";

        private void AddMedia2Service()
        {
            AddService("media2_service", Tr2, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetProfiles"] = GetMedia2Profiles,
                ["GetStreamUri"] = request => new XElement(Tr2 + "GetStreamUriResponse",
                    new XElement(Tr2 + "Uri", StreamUri(request.Element(Tr2 + "Protocol")?.Value, FindProfile(request.Element(Tr2 + "ProfileToken")?.Value).Token))),
                ["GetVideoEncoderConfigurations"] = request =>
                {
                    string configuration = request.Element(Tr2 + "ConfigurationToken")?.Value;
                    string profile = request.Element(Tr2 + "ProfileToken")?.Value;
                    if (configuration != null && configuration != encoder.Token)
                    {
                        throw new DeviceFault("NoConfig", "The requested configuration does not exist.");
                    }
                    bool listed = profile == null || FindProfile(profile).Configured;
                    return new XElement(Tr2 + "GetVideoEncoderConfigurationsResponse", listed ? VideoEncoder2Xml(Tr2 + "Configurations") : null);
                },
                ["SetVideoEncoderConfiguration"] = SetVideoEncoderConfiguration,
            });
        }

        private XElement GetMedia2Profiles(XElement request)
        {
            string token = request.Element(Tr2 + "Token")?.Value;
            var types = request.Elements(Tr2 + "Type").Select(e => e.Value).ToList();
            bool Wanted(string type) => types.Contains("All") || types.Contains(type);
            IEnumerable<MediaProfile> listed = token == null ? profiles : new[] { FindProfile(token) };
            return new XElement(Tr2 + "GetProfilesResponse", listed.Select(p => new XElement(Tr2 + "Profiles",
                new XAttribute("token", p.Token), new XAttribute("fixed", p.Fixed ? "true" : "false"),
                new XElement(Tr2 + "Name", p.Name),
                p.Configured && (Wanted("VideoSource") || Wanted("VideoEncoder"))
                    ? new XElement(Tr2 + "Configurations",
                        Wanted("VideoSource") ? VideoSourceConfigurationXml(Tr2 + "VideoSource") : null,
                        Wanted("VideoEncoder") ? VideoEncoder2Xml(Tr2 + "VideoEncoder") : null)
                    : null)));
        }

        private XElement VideoEncoder2Xml(XName name)
        {
            return new XElement(name, new XAttribute("token", encoder.Token), new XAttribute("GovLength", encoder.GovLength), new XAttribute("Profile", encoder.Profile),
                new XElement(Tt + "Name", encoder.Name),
                new XElement(Tt + "UseCount", UseCount()),
                new XElement(Tt + "Encoding", encoder.Encoding),
                new XElement(Tt + "Resolution", new XElement(Tt + "Width", encoder.Width), new XElement(Tt + "Height", encoder.Height)),
                new XElement(Tt + "RateControl",
                    new XElement(Tt + "FrameRateLimit", encoder.FrameRate),
                    new XElement(Tt + "BitrateLimit", encoder.Bitrate)),
                new XElement(Tt + "Quality", encoder.Quality));
        }

        private XElement SetVideoEncoderConfiguration(XElement request)
        {
            XElement configuration = request.Element(Tr2 + "Configuration");
            if (configuration?.Attribute("token")?.Value != encoder.Token)
            {
                throw new DeviceFault("NoConfig", "The configuration token does not exist.");
            }
            string encoding = configuration.Element(Tt + "Encoding")?.Value;
            int? width = (int?)configuration.Element(Tt + "Resolution")?.Element(Tt + "Width");
            int? height = (int?)configuration.Element(Tt + "Resolution")?.Element(Tt + "Height");
            if (encoding is not ("JPEG" or "H264" or "H265") || width is not > 0 || height is not > 0)
            {
                throw new DeviceFault("ConfigModify", "The configuration parameters are not possible to set.");
            }
            encoder.Name = configuration.Element(Tt + "Name")?.Value ?? encoder.Name;
            encoder.Encoding = encoding;
            encoder.Width = width.Value;
            encoder.Height = height.Value;
            encoder.FrameRate = (float?)configuration.Element(Tt + "RateControl")?.Element(Tt + "FrameRateLimit") ?? encoder.FrameRate;
            encoder.Bitrate = (int?)configuration.Element(Tt + "RateControl")?.Element(Tt + "BitrateLimit") ?? encoder.Bitrate;
            encoder.Quality = (float?)configuration.Element(Tt + "Quality") ?? encoder.Quality;
            encoder.GovLength = (int?)configuration.Attribute("GovLength") ?? encoder.GovLength;
            encoder.Profile = configuration.Attribute("Profile")?.Value ?? encoder.Profile;
            return new XElement(Tr2 + "SetVideoEncoderConfigurationResponse");
        }
    }
}
