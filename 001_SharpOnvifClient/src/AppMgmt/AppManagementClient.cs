/*
 * Sends ONVIF application-management SOAP operations and carries their request and response
 * bodies. Each operation has a request-object overload that calls InvokeAsync with a SOAP action
 * URI, the service namespace, the operation element name, the request, and a factory for an empty
 * response to fill. A convenience overload builds the request from plain arguments and delegates
 * to it. Request contracts write their fields as unqualified child elements and read them back by
 * local name. GetAppsInfoResponse gathers repeated Info elements into an array with Append during
 * reading and Trim once reading ends. EnumXml converts AppState to and from its XML text.
 */
using SharpOnvifCommon.Soap;
using System.Threading;
using System.Threading.Tasks;
using SharpOnvifCommon.Xml;
using System.Xml.Schema;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.AppMgmt
{
    /// <remarks/>
    public class AppManagementClient : SoapClientBase, AppManagement
    {

        /// <summary>
        /// Without credentials, the client runs on a default OnvifClientSettings instance.
        /// </summary>
        public AppManagementClient(string endpointUri)
                        : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// The user name and password go into a fresh OnvifClientSettings, so callers need not
        /// build settings themselves.
        /// </summary>
        public AppManagementClient(string endpointUri, string userName, string password)
                        : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Lets callers supply their own IClientSettings implementation instead of the built-in
        /// OnvifClientSettings.
        /// </summary>
        public AppManagementClient(string endpointUri, IClientSettings settings)
                        : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Overrides the base hook that turns an XML namespace and type name into a contract
        /// object. All of the mapping is in XmlTypeFactory.Create, which is called with the same
        /// arguments.
        /// </summary>
        protected override XmlContract ResolveXmlType(string ns, string name)
        {
            return XmlTypeFactory.Create(ns, name);
        }


        /// <remarks/>
        public Task<UninstallResponse> UninstallAsync(UninstallRequest request, CancellationToken cancellationToken = default)
        {
            // The first string is the SOAP action, the second is the body namespace, and the third
            // is the operation element name. The lambda creates the response object that
            // InvokeAsync fills, and it is used for the return value.
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/Uninstall", "http://www.onvif.org/ver10/appmgmt/wsdl", "Uninstall", request, () => new UninstallResponse(), cancellationToken);
        }

        /// <summary>
        /// Wraps a bare AppID in an UninstallRequest, so both overloads send the same message.
        /// </summary>
        public Task<UninstallResponse> UninstallAsync(string AppID, CancellationToken cancellationToken = default)
        {
            return UninstallAsync(new UninstallRequest(AppID), cancellationToken);
        }

        /// <remarks/>
        public Task<GetInstalledAppsResponse> GetInstalledAppsAsync(GetInstalledAppsRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/GetInstalledApps", "http://www.onvif.org/ver10/appmgmt/wsdl", "GetInstalledApps", request, () => new GetInstalledAppsResponse(), cancellationToken);
        }

        /// <summary>
        /// GetInstalledAppsRequest takes no arguments, so this overload needs only the cancellation
        /// token.
        /// </summary>
        public Task<GetInstalledAppsResponse> GetInstalledAppsAsync(CancellationToken cancellationToken = default)
        {
            return GetInstalledAppsAsync(new GetInstalledAppsRequest(), cancellationToken);
        }

        /// <remarks/>
        public Task<GetAppsInfoResponse> GetAppsInfoAsync(GetAppsInfoRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/GetAppsInfo", "http://www.onvif.org/ver10/appmgmt/wsdl", "GetAppsInfo", request, () => new GetAppsInfoResponse(), cancellationToken);
        }

        /// <summary>
        /// Builds the request from AppID. GetAppsInfoResponse.Info receives one entry per Info
        /// element the device returns.
        /// </summary>
        public Task<GetAppsInfoResponse> GetAppsInfoAsync(string AppID, CancellationToken cancellationToken = default)
        {
            return GetAppsInfoAsync(new GetAppsInfoRequest(AppID), cancellationToken);
        }

        /// <remarks/>
        public Task<ActivateResponse> ActivateAsync(ActivateRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/Activate", "http://www.onvif.org/ver10/appmgmt/wsdl", "Activate", request, () => new ActivateResponse(), cancellationToken);
        }

        public Task<ActivateResponse> ActivateAsync(string AppID, CancellationToken cancellationToken = default)
        {
            return ActivateAsync(new ActivateRequest(AppID), cancellationToken);
        }

        /// <remarks/>
        public Task<DeactivateResponse> DeactivateAsync(DeactivateRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/Deactivate", "http://www.onvif.org/ver10/appmgmt/wsdl", "Deactivate", request, () => new DeactivateResponse(), cancellationToken);
        }

        public Task<DeactivateResponse> DeactivateAsync(string AppID, CancellationToken cancellationToken = default)
        {
            return DeactivateAsync(new DeactivateRequest(AppID), cancellationToken);
        }

        /// <remarks/>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/appmgmt/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }

        /// <summary>
        /// Sends an empty GetServiceCapabilitiesRequest through the request-object overload.
        /// </summary>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default)
        {
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }

        /// <remarks/>
        public Task<InstallLicenseResponse> InstallLicenseAsync(InstallLicenseRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/InstallLicense", "http://www.onvif.org/ver10/appmgmt/wsdl", "InstallLicense", request, () => new InstallLicenseResponse(), cancellationToken);
        }

        /// <summary>
        /// The argument order AppID, then License matches the InstallLicenseRequest constructor.
        /// </summary>
        public Task<InstallLicenseResponse> InstallLicenseAsync(string AppID, string License, CancellationToken cancellationToken = default)
        {
            return InstallLicenseAsync(new InstallLicenseRequest(AppID, License), cancellationToken);
        }

        /// <remarks/>
        public Task<GetDeviceIdResponse> GetDeviceIdAsync(GetDeviceIdRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync("http://www.onvif.org/ver10/appmgmt/wsdl/GetDeviceId", "http://www.onvif.org/ver10/appmgmt/wsdl", "GetDeviceId", request, () => new GetDeviceIdResponse(), cancellationToken);
        }

        public Task<GetDeviceIdResponse> GetDeviceIdAsync(CancellationToken cancellationToken = default)
        {
            return GetDeviceIdAsync(new GetDeviceIdRequest(), cancellationToken);
        }
    }

    /// <summary>
    /// Holds the text forms of AppState, which are spelled exactly like the enum member names.
    /// </summary>
    internal static class EnumXml
    {

        public static string ToXml(AppState value)
        {
            switch (value)
            {
                case AppState.Active:
                    return "Active";
                case AppState.Inactive:
                    return "Inactive";
                case AppState.Installing:
                    return "Installing";
                case AppState.Uninstalling:
                    return "Uninstalling";
                case AppState.Removed:
                    return "Removed";
                case AppState.InstallationFailed:
                    return "InstallationFailed";
                default:
                    // An AppState value outside the six named members, such as an integer cast,
                    // yields null instead of text.
                    return null;
            }
        }

        public static AppState ParseAppState(string text)
        {
            // Matching is exact and case-sensitive, because a C# string switch compares ordinally.
            switch (text)
            {
                case "Active":
                    return AppState.Active;
                case "Inactive":
                    return AppState.Inactive;
                case "Installing":
                    return AppState.Installing;
                case "Uninstalling":
                    return AppState.Uninstalling;
                case "Removed":
                    return AppState.Removed;
                case "InstallationFailed":
                    return AppState.InstallationFailed;
                default:
                    // Any other text maps to AppState.Active instead of raising an error,
                    // including null, an empty string, or a different casing such as "active".
                    return AppState.Active;
            }
        }

    }


    /// <remarks/>
    [XmlRoot("Activate", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class ActivateRequest : XmlContract
    {
        /// <summary>
        /// Holds AppID exactly as set or as read from the AppID element.
        /// </summary>
        private string appIDField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get
            {
                return this.appIDField;
            }
            set
            {
                this.appIDField = value;
            }
        }

        /// <summary>
        /// The parameterless constructor leaves AppID null until the property is set or the element
        /// is read.
        /// </summary>
        public ActivateRequest() { }

        public ActivateRequest(string appID)
        {
            appIDField = appID;
        }

        /// <summary>
        /// A null namespace writes AppID unqualified, which agrees with Form =
        /// XmlSchemaForm.Unqualified on the property.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "AppID", appIDField);
        }

        /// <summary>
        /// Only the local name is compared, so an AppID element in any namespace is accepted.
        /// Returning true means this contract consumed the element, and false hands every other
        /// element back to the caller.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AppID")
            {
                appIDField = reader.ReadElementText();
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <remarks/>
    [XmlRoot("ActivateResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class ActivateResponse : XmlContract
    {
        /// <summary>
        /// The response has no fields, so only the root element matters.
        /// </summary>
        public ActivateResponse() { }
    }

    /// <remarks/>
    [XmlRoot("Deactivate", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class DeactivateRequest : XmlContract
    {
        private string appIDField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get
            {
                return this.appIDField;
            }
            set
            {
                this.appIDField = value;
            }
        }

        /// <summary>
        /// Same single-AppID layout as ActivateRequest, sent under the Deactivate root element.
        /// </summary>
        public DeactivateRequest() { }

        public DeactivateRequest(string appID)
        {
            appIDField = appID;
        }

        /// <summary>
        /// Written unqualified, like every AppID in these app-management requests.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "AppID", appIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AppID")
            {
                appIDField = reader.ReadElementText();
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <remarks/>
    [XmlRoot("DeactivateResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class DeactivateResponse : XmlContract
    {
        public DeactivateResponse() { }
    }

    /// <remarks/>
    [XmlRoot("GetAppsInfo", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetAppsInfoRequest : XmlContract
    {
        private string appIDField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string AppID
        {
            get
            {
                return this.appIDField;
            }
            set
            {
                this.appIDField = value;
            }
        }

        /// <summary>
        /// Same single-AppID layout as ActivateRequest, sent under the GetAppsInfo root element.
        /// </summary>
        public GetAppsInfoRequest() { }

        public GetAppsInfoRequest(string appID)
        {
            appIDField = appID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(null, "AppID", appIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "AppID")
            {
                appIDField = reader.ReadElementText();
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <remarks/>
    [XmlRoot("GetAppsInfoResponse", Namespace = "http://www.onvif.org/ver10/appmgmt/wsdl")]
    public class GetAppsInfoResponse : XmlContract
    {
        /// <summary>
        /// This array stays null when the response has no Info element.
        /// </summary>
        private AppInfo[] infoField;

        /// <remarks/>
        [XmlElement("Info", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public AppInfo[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        public GetAppsInfoResponse() { }

        public GetAppsInfoResponse(AppInfo[] info)
        {
            infoField = info;
        }

        /// <summary>
        /// Both a null array and an empty array write no Info elements.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (infoField != null)
            {
                for (int i0 = 0; i0 < infoField.Length; i0++)
                {
                    // Each entry gets its own unqualified Info element, tagged with the AppInfo
                    // type in the app-management namespace. For example, three entries produce
                    // three sibling Info elements.
                    writer.WriteElement(null, "Info", infoField[i0], "http://www.onvif.org/ver10/appmgmt/wsdl", "AppInfo");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Info")
            {
                // ReadElementObject fills a new AppInfo from the current element, and Append adds
                // it to infoField through the ref, so repeated Info elements accumulate in
                // document order.
                reader.Append(ref infoField, reader.ReadElementObject(() => new AppInfo()));
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after the children have been read and passes the array Append built to
            // reader.Trim to finish it.
            reader.Trim(ref infoField);
        }
    }
}
