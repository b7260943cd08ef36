// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The app management service: two installed apps, activated, deactivated and uninstalled.
    /// It accepts no licence: InstallLicense always answers with a fault. Its message children
    /// are unqualified.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tam = "http://www.onvif.org/ver10/appmgmt/wsdl";

        private sealed class InstalledApp
        {
            public string AppId, Name, Version, State;
            /// <summary>
            /// Every app reports this one fixed time as both its installation date and its last
            /// update. A real ONVIF device reports when each of its apps was actually installed and
            /// updated.
            /// </summary>
            public DateTime Installed = new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc);
        }

        private readonly List<InstalledApp> apps = new List<InstalledApp>
        {
            new InstalledApp { AppId = "app-counter", Name = "PeopleCounter", Version = "1.2.0", State = "Active" },
            new InstalledApp { AppId = "app-plates", Name = "PlateReader", Version = "0.9.1", State = "Inactive" },
        };

        private void AddAppManagementService()
        {
            AddService("appmgmt_service", Tam, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetInstalledApps"] = _ => new XElement(Tam + "GetInstalledAppsResponse",
                    apps.Select(a => new XElement("App", new XElement("Name", a.Name), new XElement("AppID", a.AppId)))),
                ["GetAppsInfo"] = request =>
                {
                    string id = request.Element("AppID")?.Value;
                    IEnumerable<InstalledApp> listed = id == null ? apps : new[] { FindApp(id) };
                    return new XElement(Tam + "GetAppsInfoResponse", listed.Select(a => new XElement("Info",
                        new XElement("AppID", a.AppId),
                        new XElement("Name", a.Name),
                        new XElement("Version", a.Version),
                        new XElement("InstallationDate", a.Installed),
                        new XElement("LastUpdate", a.Installed),
                        new XElement("State", a.State),
                        new XElement("Status", a.State == "Active" ? "Running" : "Stopped"),
                        new XElement("Autostart", a.State == "Active"),
                        new XElement("Website", BaseUri + "apps/" + a.AppId))));
                },
                ["Activate"] = request =>
                {
                    FindApp(request.Element("AppID")?.Value).State = "Active";
                    return new XElement(Tam + "ActivateResponse");
                },
                ["Deactivate"] = request =>
                {
                    FindApp(request.Element("AppID")?.Value).State = "Inactive";
                    return new XElement(Tam + "DeactivateResponse");
                },
                ["Uninstall"] = request =>
                {
                    apps.Remove(FindApp(request.Element("AppID")?.Value));
                    return new XElement(Tam + "UninstallResponse");
                },
                ["InstallLicense"] = _ => throw new DeviceFault("InvalidArgVal", "The device accepts no licence."),
                // It installs no app and accepts no licence, so it takes no format and has no upload path.
                ["GetServiceCapabilities"] = _ => new XElement(Tam + "GetServiceCapabilitiesResponse", new XElement("Capabilities",
                    new XAttribute("FormatsSupported", ""), new XAttribute("Licensing", false), new XAttribute("UploadPath", ""))),
                ["GetDeviceId"] = _ => new XElement(Tam + "GetDeviceIdResponse", new XElement("DeviceId", SerialNumber)),
            });
        }

        private InstalledApp FindApp(string id)
        {
            return apps.FirstOrDefault(a => a.AppId == id) ?? throw new DeviceFault("InvalidArgVal", "Unknown app: " + id + ".");
        }
    }
}
