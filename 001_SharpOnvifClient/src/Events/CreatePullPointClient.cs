using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifCommon.Soap;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Events
{
    /// <summary>
    /// ONVIF client for the CreatePullPoint operation defined by the Event service.
    /// </summary>
    public class CreatePullPointClient : SoapClientBase, CreatePullPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePullPointClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The ONVIF service endpoint URI.</param>
        public CreatePullPointClient(string endpointUri) : base(endpointUri, new OnvifClientSettings())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePullPointClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The ONVIF service endpoint URI.</param>
        /// <param name="userName">User name passed to the client settings.</param>
        /// <param name="password">Password passed to the client settings.</param>
        public CreatePullPointClient(string endpointUri, string userName, string password) : base(endpointUri, new OnvifClientSettings(userName, password))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePullPointClient"/> class.
        /// </summary>
        /// <param name="endpointUri">The ONVIF service endpoint URI.</param>
        /// <param name="settings">Client settings.</param>
        public CreatePullPointClient(string endpointUri, IClientSettings settings) : base(endpointUri, settings)
        {
        }

        /// <summary>
        /// Resolves the XML contract type used by the SOAP serializer.
        /// </summary>
        /// <param name="ns">XML namespace of the element.</param>
        /// <param name="name">Local element name.</param>
        /// <returns>A strongly typed XML contract instance.</returns>
        protected override XmlContract ResolveXmlType(string ns, string name) => XmlTypeFactory.Create(ns, name);

        /// <summary>
        /// Sends the <c>CreatePullPoint</c> SOAP operation.
        /// </summary>
        /// <param name="request">The request payload to send.</param>
        /// <param name="cancellationToken">Token used to cancel the asynchronous SOAP invocation.</param>
        /// <returns>The typed <see cref="CreatePullPointResponse"/> returned by the device.</returns>
        public Task<CreatePullPointResponse> CreatePullPointAsync(CreatePullPointRequest request, CancellationToken cancellationToken = default)
        {
            // The first string is the SOAP action, then the namespace and local name of the body
            // element; the factory supplies the empty response that gets filled from the reply.
            return InvokeAsync("http://docs.oasis-open.org/wsn/bw-2/CreatePullPoint/CreatePullPointRequest", "http://docs.oasis-open.org/wsn/b-2", "CreatePullPoint", request, () => new CreatePullPointResponse(), cancellationToken);
        }

        /// <summary>
        /// Sends the <c>CreatePullPoint</c> SOAP operation.
        /// </summary>
        /// <param name="Any">The elements to place in the request.</param>
        /// <param name="cancellationToken">Token used to cancel the asynchronous SOAP invocation.</param>
        /// <returns>The typed <see cref="CreatePullPointResponse"/> returned by the device.</returns>
        public Task<CreatePullPointResponse> CreatePullPointAsync(System.Xml.XmlElement[] Any, CancellationToken cancellationToken = default)
        {
            // Wraps the raw elements in a request and shares the same send path as the typed
            // overload.
            return CreatePullPointAsync(new CreatePullPointRequest(Any), cancellationToken);
        }
    }
}
