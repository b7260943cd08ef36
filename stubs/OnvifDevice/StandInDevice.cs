// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// Answers SOAP 1.2 requests from its own state. Every request but GetSystemDateAndTime must
    /// carry a WS-Security UsernameToken whose digest matches one of its users.
    /// </summary>
    public sealed partial class StandInDevice : IDisposable
    {
        public static readonly XNamespace Env = "http://www.w3.org/2003/05/soap-envelope";
        public static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        public static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";
        private static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        private readonly HttpListener listener = new HttpListener();
        private readonly object gate = new object();

        // Service path → (namespace, handlers by operation name). An operation whose element is in
        // another namespace than the service's is keyed by its expanded name, "{namespace}Name".
        // A handler that returns null answers HTTP 202 with no body (a one-way operation).
        // Endpoints made at run time (subscriptions, pull points) have no namespace, so all their
        // operations go by expanded name, and GetServices leaves them out.
        private readonly Dictionary<string, (XNamespace Ns, Dictionary<string, Func<XElement, XElement>> Operations)> services = new();

        public StandInDevice() : this("admin", "admin")
        {
        }

        public StandInDevice(string userName, string password)
        {
            // The device starts with exactly this one user at the Administrator level, and its
            // name and password come from the constructor (admin and admin by default) rather than
            // from any stored setup.
            users.Add(new DeviceUser(userName, password, "Administrator"));
            AddDeviceService();
            AddMediaService();
            AddMedia2Service();
            AddPtzService();
            AddImagingService();
            AddDeviceIOService();
            AddThermalService();
            AddProvisioningService();
            AddAppManagementService();
            AddRecordingService();
            AddSearchService();
            AddReplayService();
            AddReceiverService();
            AddDisplayService();
            AddAccessControlService();
            AddDoorControlService();
            AddCredentialService();
            AddAccessRulesService();
            AddScheduleService();
            AddAuthenticationBehaviorService();
            AddEventService();
            AddAnalyticsService();
            AddAdvancedSecurityService();
        }

        public string BaseUri { get; private set; }

        public string DeviceServiceUri => BaseUri + "onvif/device_service";

        public void Start(int port)
        {
            BaseUri = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUri);
            listener.Start();
            Task.Run(ServeAsync);
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }

        /// <summary>
        /// A free TCP port on the loopback address, for starting a device in a test.
        /// </summary>
        public static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void AddService(string path, XNamespace ns, Dictionary<string, Func<XElement, XElement>> operations)
        {
            lock (gate)
            {
                services["/onvif/" + path] = (ns, operations);
            }
        }

        private void RemoveService(string path)
        {
            lock (gate)
            {
                services.Remove("/onvif/" + path);
            }
        }

        private bool FindOperation(string path, XElement body, out Func<XElement, XElement> operation)
        {
            operation = null;
            lock (gate)
            {
                return services.TryGetValue(path, out var service)
                    && service.Operations.TryGetValue(body.Name.Namespace == service.Ns ? body.Name.LocalName : body.Name.ToString(), out operation);
            }
        }

        private async Task ServeAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            XElement reply;
            try
            {
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement body = request.Root.Element(Env + "Body")?.Elements().FirstOrDefault();
                bool known;
                lock (gate)
                {
                    known = services.ContainsKey(context.Request.Url.AbsolutePath);
                }
                if (!known || body == null)
                {
                    (status, reply) = (500, Fault("Receiver", "ActionNotSupported", "No such service or empty body."));
                }
                else if (body.Name.LocalName != "GetSystemDateAndTime" && !Authorized(request.Root.Element(Env + "Header")))
                {
                    (status, reply) = (400, Fault("Sender", "NotAuthorized", "Sender not authorized."));
                }
                else if (!FindOperation(context.Request.Url.AbsolutePath, body, out var operation))
                {
                    (status, reply) = (500, Fault("Receiver", "ActionNotSupported", "Optional action not implemented: " + body.Name.LocalName + "."));
                }
                else
                {
                    lock (gate)
                    {
                        reply = operation(body);
                    }
                }
            }
            catch (DeviceFault fault)
            {
                (status, reply) = (400, Fault("Sender", fault.Subcode, fault.Message, fault.InnerSubcode));
            }
            catch (Exception ex)
            {
                (status, reply) = (500, Fault("Receiver", "Action", ex.Message));
            }
            if (reply == null)
            {
                context.Response.StatusCode = 202;
                context.Response.Close();
                return;
            }
            var stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.Entitize }))
            {
                new XElement(Env + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "s", Env.NamespaceName),
                    new XAttribute(XNamespace.Xmlns + "tt", Tt.NamespaceName),
                    new XAttribute(XNamespace.Xmlns + "ter", Ter.NamespaceName),
                    new XElement(Env + "Body", reply)).Save(writer);
            }
            byte[] bytes = stream.ToArray();
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// True when the header holds a UsernameToken whose password digest,
        /// Base64(SHA-1(nonce + created + password)), matches the named user.
        /// </summary>
        private bool Authorized(XElement header)
        {
            XElement token = header?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            string name = token?.Element(Wsse + "Username")?.Value;
            string digest = token?.Element(Wsse + "Password")?.Value;
            string nonce = token?.Element(Wsse + "Nonce")?.Value;
            string created = token?.Element(Wsu + "Created")?.Value;
            if (name == null || digest == null || nonce == null || created == null)
            {
                return false;
            }
            DeviceUser user;
            lock (gate)
            {
                user = users.FirstOrDefault(u => u.Name == name);
            }
            if (user == null)
            {
                return false;
            }
            byte[] nonceBytes = Convert.FromBase64String(nonce);
            byte[] rest = Encoding.UTF8.GetBytes(created + user.Password);
            // WS-Security marks a plain-text password by the Type attribute on the Password
            // element. This stub never reads that attribute and always treats the value as a
            // digest, so a token that sends the password as plain text does not match.
            return Convert.ToBase64String(SHA1.HashData(nonceBytes.Concat(rest).ToArray())) == digest.Trim();
        }

        private static XElement Fault(string code, string subcode, string reason, string innerSubcode = null)
        {
            return new XElement(Env + "Fault",
                new XElement(Env + "Code",
                    new XElement(Env + "Value", "s:" + code),
                    new XElement(Env + "Subcode", new XElement(Env + "Value", "ter:" + subcode),
                        innerSubcode == null ? null : new XElement(Env + "Subcode", new XElement(Env + "Value", "ter:" + innerSubcode)))),
                new XElement(Env + "Reason", new XElement(Env + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), reason)));
        }

        /// <summary>
        /// A sender fault with a ter: subcode, such as InvalidArgVal or NoProfile, and optionally a
        /// second ter: subcode within it, such as NotFound.
        /// </summary>
        private sealed class DeviceFault : Exception
        {
            public DeviceFault(string subcode, string message, string innerSubcode = null) : base(message)
            {
                Subcode = subcode;
                InnerSubcode = innerSubcode;
            }

            public string Subcode { get; }

            public string InnerSubcode { get; }
        }
    }
}
