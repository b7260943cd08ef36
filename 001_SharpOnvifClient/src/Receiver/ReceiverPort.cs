/*
 * Exposes the device receiver operations to callers as asynchronous methods on ReceiverPortClient,
 * which inherits its transport from SoapClientBase and implements the ReceiverPort interface. Each
 * operation has two overloads. One takes a prepared request object and is the only one that calls
 * InvokeAsync. The other takes the request's fields, builds the request with its constructor and
 * forwards to the first, so every operation uses a single SOAP path. The message classes derive
 * from XmlContract: those with body elements override WriteXmlContent to emit children in their
 * declared order and ReadXmlElement to claim matching children while reading, and the empty ones
 * define only a constructor. ResolveXmlType hands type lookup by namespace and name to
 * XmlTypeFactory.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Onvif;


namespace SharpOnvifClient.Receiver {
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Major Code Smell", "S107:Methods should not have too many parameters", Justification="Generated code mirrors WSDL operation parameters")]
    public partial class ReceiverPortClient : SoapClientBase, ReceiverPort {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiverPortClient"/> class.
        /// </summary>
        /// <param name="endpointUri">Absolute URI of the device service endpoint.</param>
        public ReceiverPortClient(string endpointUri) : 
                base(endpointUri, new OnvifClientSettings()) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiverPortClient"/> class using the supplied credentials.
        /// </summary>
        /// <param name="endpointUri">Absolute URI of the device service endpoint.</param>
        /// <param name="userName">ONVIF user name.</param>
        /// <param name="password">ONVIF password.</param>
        public ReceiverPortClient(string endpointUri, string userName, string password) : 
                base(endpointUri, new OnvifClientSettings(userName, password)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiverPortClient"/> class using the supplied client settings.
        /// </summary>
        /// <param name="endpointUri">Absolute URI of the device service endpoint.</param>
        /// <param name="settings">Client settings.</param>
        public ReceiverPortClient(string endpointUri, IClientSettings settings) : 
                base(endpointUri, settings) {
        }
        
        /// <inheritdoc />
        protected override SharpOnvifCommon.Xml.XmlContract? ResolveXmlType(string ns, string name)
        {
            // Type lookup adds no receiver-specific mapping here. Whatever XmlTypeFactory.Create
            // returns for the namespace and local name goes back unchanged, including null, which
            // the nullable return type allows.
            return XmlTypeFactory.Create(ns, name);
        }
        
        /// <summary>
        /// Calls the ONVIF GetServiceCapabilities operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The first argument is the action string, formed as the receiver WSDL namespace plus
            // a slash and the operation name. The next two give that namespace and the operation's
            // local name. The lambda returns a new, empty response object of the expected type
            // each time it is invoked. The parameterless overload below forwards here.
            return InvokeAsync<GetServiceCapabilitiesResponse>("http://www.onvif.org/ver10/receiver/wsdl/GetServiceCapabilities", "http://www.onvif.org/ver10/receiver/wsdl", "GetServiceCapabilities", request, () => new GetServiceCapabilitiesResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetServiceCapabilities operation.
        /// </summary>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            // GetServiceCapabilitiesRequest has no fields, so a freshly constructed request is all
            // this operation can carry. The cancellation token is passed through unchanged.
            return GetServiceCapabilitiesAsync(new GetServiceCapabilitiesRequest(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceivers operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiversResponse> GetReceiversAsync(GetReceiversRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Same call shape as GetServiceCapabilitiesAsync, with GetReceivers in both the action
            // string and the local-name argument. The two strings are independent literals and the
            // compiler does not tie them together, so a rename must change both.
            return InvokeAsync<GetReceiversResponse>("http://www.onvif.org/ver10/receiver/wsdl/GetReceivers", "http://www.onvif.org/ver10/receiver/wsdl", "GetReceivers", request, () => new GetReceiversResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceivers operation.
        /// </summary>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiversResponse> GetReceiversAsync(CancellationToken cancellationToken = default(CancellationToken)) {
            // GetReceiversRequest is empty as well. Unlike the single-receiver calls, the response
            // carries an array built up element by element in GetReceiversResponse.
            return GetReceiversAsync(new GetReceiversRequest(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceiver operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiverResponse> GetReceiverAsync(GetReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The receiver token reaches the wire only through the request's ReceiverToken
            // property, which GetReceiverRequest writes as its single body element.
            return InvokeAsync<GetReceiverResponse>("http://www.onvif.org/ver10/receiver/wsdl/GetReceiver", "http://www.onvif.org/ver10/receiver/wsdl", "GetReceiver", request, () => new GetReceiverResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceiver operation.
        /// </summary>
        /// <param name="ReceiverToken">Schema element <c>ReceiverToken</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiverResponse> GetReceiverAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken)) {
            // Wraps the token through the one-argument GetReceiverRequest constructor and forwards
            // to the request overload. The token is stored as given; nothing here checks it for
            // null or empty.
            return GetReceiverAsync(new GetReceiverRequest(ReceiverToken), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF CreateReceiver operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<CreateReceiverResponse> CreateReceiverAsync(CreateReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Sends a ReceiverConfiguration in a CreateReceiver element. CreateReceiverResponse
            // then reads back a single Receiver element.
            return InvokeAsync<CreateReceiverResponse>("http://www.onvif.org/ver10/receiver/wsdl/CreateReceiver", "http://www.onvif.org/ver10/receiver/wsdl", "CreateReceiver", request, () => new CreateReceiverResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF CreateReceiver operation.
        /// </summary>
        /// <param name="Configuration">Schema element <c>Configuration</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<CreateReceiverResponse> CreateReceiverAsync(ReceiverConfiguration Configuration, CancellationToken cancellationToken = default(CancellationToken)) {
            // CreateReceiverRequest stores the caller's ReceiverConfiguration reference directly
            // in its field, so the request and the caller share one object.
            return CreateReceiverAsync(new CreateReceiverRequest(Configuration), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF DeleteReceiver operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<DeleteReceiverResponse> DeleteReceiverAsync(DeleteReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // DeleteReceiverResponse defines no fields or read overrides, so the object this task
            // yields carries no data from the reply.
            return InvokeAsync<DeleteReceiverResponse>("http://www.onvif.org/ver10/receiver/wsdl/DeleteReceiver", "http://www.onvif.org/ver10/receiver/wsdl", "DeleteReceiver", request, () => new DeleteReceiverResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF DeleteReceiver operation.
        /// </summary>
        /// <param name="ReceiverToken">Schema element <c>ReceiverToken</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<DeleteReceiverResponse> DeleteReceiverAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken)) {
            // Wraps the token through the one-argument DeleteReceiverRequest constructor and
            // forwards to the request overload above.
            return DeleteReceiverAsync(new DeleteReceiverRequest(ReceiverToken), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF ConfigureReceiver operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<ConfigureReceiverResponse> ConfigureReceiverAsync(ConfigureReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // ConfigureReceiver pairs a token with a configuration in one request. Like
            // DeleteReceiver, its response class has no content of its own.
            return InvokeAsync<ConfigureReceiverResponse>("http://www.onvif.org/ver10/receiver/wsdl/ConfigureReceiver", "http://www.onvif.org/ver10/receiver/wsdl", "ConfigureReceiver", request, () => new ConfigureReceiverResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF ConfigureReceiver operation.
        /// </summary>
        /// <param name="ReceiverToken">Schema element <c>ReceiverToken</c>.</param>
        /// <param name="Configuration">Schema element <c>Configuration</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<ConfigureReceiverResponse> ConfigureReceiverAsync(string ReceiverToken, ReceiverConfiguration Configuration, CancellationToken cancellationToken = default(CancellationToken)) {
            // The argument order matches the request constructor and the element order
            // ConfigureReceiverRequest writes: token first, then configuration.
            return ConfigureReceiverAsync(new ConfigureReceiverRequest(ReceiverToken, Configuration), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF SetReceiverMode operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<SetReceiverModeResponse> SetReceiverModeAsync(SetReceiverModeRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // Same call shape as the other operations, with SetReceiverMode as the operation name
            // in both the action string and the local-name argument.
            return InvokeAsync<SetReceiverModeResponse>("http://www.onvif.org/ver10/receiver/wsdl/SetReceiverMode", "http://www.onvif.org/ver10/receiver/wsdl", "SetReceiverMode", request, () => new SetReceiverModeResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF SetReceiverMode operation.
        /// </summary>
        /// <param name="ReceiverToken">Schema element <c>ReceiverToken</c>.</param>
        /// <param name="Mode">Schema element <c>Mode</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<SetReceiverModeResponse> SetReceiverModeAsync(string ReceiverToken, ReceiverMode Mode, CancellationToken cancellationToken = default(CancellationToken)) {
            // The request is built from token and mode in that order, then forwarded to the
            // request overload.
            return SetReceiverModeAsync(new SetReceiverModeRequest(ReceiverToken, Mode), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceiverState operation.
        /// </summary>
        /// <param name="request">Serialized request payload.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiverStateResponse> GetReceiverStateAsync(GetReceiverStateRequest request, CancellationToken cancellationToken = default(CancellationToken)) {
            // The reply is expected to hold a ReceiverState element, which
            // GetReceiverStateResponse reads into a ReceiverStateInformation object.
            return InvokeAsync<GetReceiverStateResponse>("http://www.onvif.org/ver10/receiver/wsdl/GetReceiverState", "http://www.onvif.org/ver10/receiver/wsdl", "GetReceiverState", request, () => new GetReceiverStateResponse(), cancellationToken);
        }
        
        /// <summary>
        /// Calls the ONVIF GetReceiverState operation.
        /// </summary>
        /// <param name="ReceiverToken">Schema element <c>ReceiverToken</c>.</param>
        /// <param name="cancellationToken">Token used to cancel the request.</param>
        /// <returns>Deserialized response payload.</returns>
        public Task<GetReceiverStateResponse> GetReceiverStateAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken)) {
            // Wraps the token through the one-argument GetReceiverStateRequest constructor and
            // forwards to the request overload above.
            return GetReceiverStateAsync(new GetReceiverStateRequest(ReceiverToken), cancellationToken);
        }
    }
}

namespace SharpOnvifClient.Receiver {
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Soap;
    using SharpOnvifCommon.Onvif;
    
    
    #pragma warning disable 1591
    
    /// <summary>
    /// ReceiverPortClient implements this contract. Each operation is declared twice, once taking a
    /// request object and once with the request's fields as parameters, and each method takes an
    /// optional cancellation token. Parameter names such as ReceiverToken keep the schema element
    /// spelling.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Major Code Smell", "S107:Methods should not have too many parameters", Justification="Generated code mirrors WSDL operation parameters")]
    /// <remarks/>
    public interface ReceiverPort {
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(SharpOnvifClient.Receiver.GetServiceCapabilitiesRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetServiceCapabilitiesResponse> GetServiceCapabilitiesAsync(CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiversResponse> GetReceiversAsync(SharpOnvifClient.Receiver.GetReceiversRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiversResponse> GetReceiversAsync(CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiverResponse> GetReceiverAsync(SharpOnvifClient.Receiver.GetReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiverResponse> GetReceiverAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.CreateReceiverResponse> CreateReceiverAsync(SharpOnvifClient.Receiver.CreateReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.CreateReceiverResponse> CreateReceiverAsync(SharpOnvifCommon.Onvif.ReceiverConfiguration Configuration, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.DeleteReceiverResponse> DeleteReceiverAsync(SharpOnvifClient.Receiver.DeleteReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.DeleteReceiverResponse> DeleteReceiverAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.ConfigureReceiverResponse> ConfigureReceiverAsync(SharpOnvifClient.Receiver.ConfigureReceiverRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.ConfigureReceiverResponse> ConfigureReceiverAsync(string ReceiverToken, SharpOnvifCommon.Onvif.ReceiverConfiguration Configuration, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.SetReceiverModeResponse> SetReceiverModeAsync(SharpOnvifClient.Receiver.SetReceiverModeRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.SetReceiverModeResponse> SetReceiverModeAsync(string ReceiverToken, SharpOnvifCommon.Onvif.ReceiverMode Mode, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiverStateResponse> GetReceiverStateAsync(SharpOnvifClient.Receiver.GetReceiverStateRequest request, CancellationToken cancellationToken = default(CancellationToken));
        
        /// <remarks/>
        System.Threading.Tasks.Task<SharpOnvifClient.Receiver.GetReceiverStateResponse> GetReceiverStateAsync(string ReceiverToken, CancellationToken cancellationToken = default(CancellationToken));
    }
    
    #pragma warning restore 1591
}

namespace SharpOnvifClient.Receiver {
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;
    using SharpOnvifCommon.Soap;
    using SharpOnvifCommon.Onvif;
    
    
    /// <remarks/>
    [XmlRootAttribute("ConfigureReceiver", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class ConfigureReceiverRequest : XmlContract {
        
        /// <summary>
        /// Value of the ReceiverToken element, written first as Order 0. It is set by the
        /// two-argument constructor, by the property, or by ReadXmlElement.
        /// </summary>
        private string receiverTokenField;
        
        /// <summary>
        /// Value of the Configuration element, written second as Order 1. It holds whatever
        /// reference was assigned, with no copy.
        /// </summary>
        private ReceiverConfiguration configurationField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string ReceiverToken {
            get {
                return this.receiverTokenField;
            }
            set {
                this.receiverTokenField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public ReceiverConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <summary>
        /// Leaves both fields null. Reading fills them through ReadXmlElement, or callers set them
        /// through the properties.
        /// </summary>
        public ConfigureReceiverRequest() {
        }
        
        /// <summary>
        /// Used by ConfigureReceiverAsync(string, ReceiverConfiguration). Both arguments are stored
        /// without validation.
        /// </summary>
        public ConfigureReceiverRequest(string receiverToken, ReceiverConfiguration configuration) {
            this.receiverTokenField = receiverToken;
            this.configurationField = configuration;
        }
        
        /// <summary>
        /// Writes the two children in the order the XmlElement Order values declare: ReceiverToken
        /// as a text element, then Configuration as a nested object. Both elements sit in the
        /// receiver WSDL namespace. The last two WriteElement arguments name the value's schema
        /// type, ReceiverConfiguration, in the common schema namespace, which is separate from the
        /// element's own namespace.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl", "ReceiverToken", this.receiverTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "ReceiverConfiguration");
        }

        /// <summary>
        /// Called for a child element during reading. It returns true when this class consumed the
        /// element and false otherwise. A match needs both the local name and the namespace, so a
        /// ReceiverToken in another namespace falls to the default branch. Order is not enforced:
        /// Configuration arriving before ReceiverToken still reads, and a repeated element
        /// overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            switch (reader.LocalName) {
            case "ReceiverToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/receiver/wsdl":
                this.receiverTokenField = reader.ReadElementText();
                return true;
            // The double negation is an ordinary equality test on the namespace, the same
            // condition the case above writes directly.
            case "Configuration" when !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl"):
                // The factory lambda tells ReadElementObject which concrete object to create for
                // the nested Configuration element. The result replaces any earlier value.
                this.configurationField = reader.ReadElementObject<ReceiverConfiguration>(() => new ReceiverConfiguration());
                return true;
            default:
                return false;
            }
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("ConfigureReceiverResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class ConfigureReceiverResponse : XmlContract {
        
        /// <summary>
        /// No body fields, so this class adds nothing to write or read beyond what XmlContract
        /// itself does.
        /// </summary>
        public ConfigureReceiverResponse() {
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("CreateReceiver", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class CreateReceiverRequest : XmlContract {
        
        /// <summary>
        /// Sole body field, written as the Configuration element at Order 0.
        /// </summary>
        private ReceiverConfiguration configurationField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public ReceiverConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <summary>
        /// Leaves the configuration null until ReadXmlElement or the property assigns it.
        /// </summary>
        public CreateReceiverRequest() {
        }
        
        /// <summary>
        /// Used by CreateReceiverAsync(ReceiverConfiguration). It keeps the caller's object by
        /// reference.
        /// </summary>
        public CreateReceiverRequest(ReceiverConfiguration configuration) {
            this.configurationField = configuration;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // There is no null check here. WriteElement is called whatever configurationField
            // holds, with the schema type ReceiverConfiguration named alongside.
            writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "ReceiverConfiguration");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Same name-plus-namespace test as the other readers. Any other child returns false
            // and leaves the field untouched.
            if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.configurationField = reader.ReadElementObject<ReceiverConfiguration>(() => new ReceiverConfiguration());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("CreateReceiverResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class CreateReceiverResponse : XmlContract {
        
        /// <summary>
        /// The single Receiver returned for a newly created receiver. It stays null until read or
        /// assigned.
        /// </summary>
        private Receiver receiverField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public Receiver Receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
            }
        }
        
        public CreateReceiverResponse() {
        }
        
        /// <summary>
        /// Allows a response to be built with its Receiver already set, for example to serialize
        /// one through WriteXmlContent.
        /// </summary>
        public CreateReceiverResponse(Receiver receiver) {
            this.receiverField = receiver;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // The element is named Receiver in the receiver WSDL namespace, and its value type is
            // also named Receiver, in the common schema namespace. The two names coincide but
            // belong to different namespaces.
            writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "Receiver", this.receiverField, "http://www.onvif.org/ver10/schema", "Receiver");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Only a Receiver element in the receiver WSDL namespace is taken. A second one would
            // overwrite the first.
            if (reader.LocalName == "Receiver" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverField = reader.ReadElementObject<Receiver>(() => new Receiver());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("DeleteReceiver", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class DeleteReceiverRequest : XmlContract {
        
        /// <summary>
        /// The token of the receiver to delete, written as the only body element.
        /// </summary>
        private string receiverTokenField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string ReceiverToken {
            get {
                return this.receiverTokenField;
            }
            set {
                this.receiverTokenField = value;
            }
        }
        
        public DeleteReceiverRequest() {
        }

        /// <summary>
        /// Used by DeleteReceiverAsync(string). It stores the token without checks.
        /// </summary>
        public DeleteReceiverRequest(string receiverToken) {
            this.receiverTokenField = receiverToken;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // Writes just the ReceiverToken text element, with no null check on the token.
            writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl", "ReceiverToken", this.receiverTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Only ReceiverToken in the receiver WSDL namespace is recognised. Anything else
            // returns false.
            if (reader.LocalName == "ReceiverToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("DeleteReceiverResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class DeleteReceiverResponse : XmlContract {
        
        /// <summary>
        /// No body fields, so the response carries nothing beyond the XmlContract defaults.
        /// </summary>
        public DeleteReceiverResponse() {
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceiver", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiverRequest : XmlContract {
        
        /// <summary>
        /// The token of the receiver to look up, written as the only body element.
        /// </summary>
        private string receiverTokenField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string ReceiverToken {
            get {
                return this.receiverTokenField;
            }
            set {
                this.receiverTokenField = value;
            }
        }
        
        public GetReceiverRequest() {
        }

        /// <summary>
        /// Used by GetReceiverAsync(string). It stores the token without checks.
        /// </summary>
        public GetReceiverRequest(string receiverToken) {
            this.receiverTokenField = receiverToken;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // Writes the token as a text element at Order 0, in the same way as
            // DeleteReceiverRequest.
            writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl", "ReceiverToken", this.receiverTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Reads the token text when name and namespace both match. Otherwise it returns false.
            if (reader.LocalName == "ReceiverToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceiverResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiverResponse : XmlContract {
        
        /// <summary>
        /// Receiver returned by the lookup. It stays null if the reply holds no matching Receiver
        /// element.
        /// </summary>
        private Receiver receiverField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public Receiver Receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
            }
        }
        
        public GetReceiverResponse() {
        }
        
        /// <summary>
        /// Allows a response to be built with its Receiver already set.
        /// </summary>
        public GetReceiverResponse(Receiver receiver) {
            this.receiverField = receiver;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // Same element and type naming as CreateReceiverResponse: element Receiver in the WSDL
            // namespace, type Receiver in the schema namespace.
            writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "Receiver", this.receiverField, "http://www.onvif.org/ver10/schema", "Receiver");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Reads one Receiver element. A repeated element replaces the earlier one; it does not
            // collect, unlike GetReceiversResponse.
            if (reader.LocalName == "Receiver" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverField = reader.ReadElementObject<Receiver>(() => new Receiver());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceiverState", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiverStateRequest : XmlContract {
        
        /// <summary>
        /// The token of the receiver whose state is requested, written as the only body element.
        /// </summary>
        private string receiverTokenField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string ReceiverToken {
            get {
                return this.receiverTokenField;
            }
            set {
                this.receiverTokenField = value;
            }
        }
        
        public GetReceiverStateRequest() {
        }

        /// <summary>
        /// Used by GetReceiverStateAsync(string). It stores the token without checks.
        /// </summary>
        public GetReceiverStateRequest(string receiverToken) {
            this.receiverTokenField = receiverToken;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // Writes the token as the single text element, matching the other token-only requests.
            writer.WriteElementString("http://www.onvif.org/ver10/receiver/wsdl", "ReceiverToken", this.receiverTokenField);
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Reads the token when name and namespace both match. Otherwise it returns false.
            if (reader.LocalName == "ReceiverToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverTokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceiverStateResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiverStateResponse : XmlContract {
        
        /// <summary>
        /// State object read from the ReceiverState element. It stays null until read or assigned.
        /// </summary>
        private ReceiverStateInformation receiverStateField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public ReceiverStateInformation ReceiverState {
            get {
                return this.receiverStateField;
            }
            set {
                this.receiverStateField = value;
            }
        }
        
        public GetReceiverStateResponse() {
        }
        
        /// <summary>
        /// Allows a response to be built with its state already set.
        /// </summary>
        public GetReceiverStateResponse(ReceiverStateInformation receiverState) {
            this.receiverStateField = receiverState;
        }
        
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            // The element name ReceiverState differs from its type name ReceiverStateInformation.
            // ReadXmlElement below matches on the element name, while the type name is only passed
            // to the writer.
            writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "ReceiverState", this.receiverStateField, "http://www.onvif.org/ver10/schema", "ReceiverStateInformation");
        }

        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Matches the element name ReceiverState, not the type name, in the receiver WSDL
            // namespace.
            if (reader.LocalName == "ReceiverState" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                this.receiverStateField = reader.ReadElementObject<ReceiverStateInformation>(() => new ReceiverStateInformation());
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceivers", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiversRequest : XmlContract {
        
        /// <summary>
        /// Empty request. The parameterless GetReceiversAsync overload constructs one of these.
        /// </summary>
        public GetReceiversRequest() {
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetReceiversResponse", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetReceiversResponse : XmlContract {
        
        /// <summary>
        /// Array of every Receivers element in the reply. The parameterless constructor leaves it
        /// null. While reading, Append and Trim receive it by reference, so either may replace the
        /// array instance.
        /// </summary>
        private Receiver[] receiversField;
        
        /// <remarks/>
        [XmlElement("Receivers", Order=0)]
        public Receiver[] Receivers {
            get {
                return this.receiversField;
            }
            set {
                this.receiversField = value;
            }
        }
        
        public GetReceiversResponse() {
        }

        /// <summary>
        /// Allows a response to be built from an existing array, which is kept by reference.
        /// </summary>
        public GetReceiversResponse(Receiver[] receivers) {
            this.receiversField = receivers;
        }
        
        /// <summary>
        /// Writes one Receivers sibling element per array entry, in array order, with no wrapper
        /// element. A null array and an empty array both write nothing. For example, two receivers
        /// produce two consecutive Receivers elements, each typed as the schema Receiver.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer) {
            if ((this.receiversField != null)) {
                for (int i = 0; (i < this.receiversField.Length); i = (i + 1)) {
                    writer.WriteElement("http://www.onvif.org/ver10/receiver/wsdl", "Receivers", this.receiversField[i], "http://www.onvif.org/ver10/schema", "Receiver");
                }
            }
        }

        /// <summary>
        /// Each matching element is read into a new Receiver and handed to Append together with the
        /// field by reference. Repeated Receivers elements therefore go into the one array instead
        /// of overwriting it, as the single-valued readers in this namespace do.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader) {
            if (reader.LocalName == "Receivers" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/receiver/wsdl")) {
                reader.Append<Receiver>(ref this.receiversField, reader.ReadElementObject<Receiver>(() => new Receiver()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader) {
            // Runs after the child elements have been read, and only this class overrides it
            // because only this class collects a repeated element. Trim gets the field by
            // reference, so it may replace the array that Append built up.
            reader.Trim<Receiver>(ref this.receiversField);
        }
    }
    
    /// <remarks/>
    [XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/receiver/wsdl")]
    public partial class GetServiceCapabilitiesRequest : XmlContract {
        
        /// <summary>
        /// Empty request. The parameterless GetServiceCapabilitiesAsync overload constructs one of
        /// these.
        /// </summary>
        public GetServiceCapabilitiesRequest() {
        }
    }
}
